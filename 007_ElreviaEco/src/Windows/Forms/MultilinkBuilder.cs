using System;
using System.Drawing;
using System.Windows.Forms;

using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.AutoContainers;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.WinForm;

namespace Elrevia.Eco.Windows.Forms
{
	/// <summary>
	/// Builds the controls used to edit a multi link.
	/// </summary>
	public sealed class MultilinkBuilder
	{
		private MultilinkBuilder()
		{}

		/// <summary>
		/// The button's action comes from EcoListActionExtender, with the list action, the root
		/// handle and the grid as binding context.
		/// </summary>
		static Button CreateNavButton(int nextLeft, ExpressionHandle eh
								 ,Control bindingContext
								 ,ListAction listAction)
		{
			Button TBut = new Button();
			TBut.Left = nextLeft;
			TBut.Top = 4;
			EcoListActionExtender extender = new EcoListActionExtender();
			extender.SetBindingContext(TBut,bindingContext);
			extender.SetEcoListAction(TBut,listAction);
			extender.SetRootHandle(TBut,eh);
			return TBut;
		}

		/// <summary>
		/// Each item shows the classifier name. A non-abstract class gets a child item captioned
		/// captionAdd, and MultiLink_Add_Click reads the parent item's text as the type to create.
		/// Subtypes are added to menuItem.Parent rather than nested, so all subtypes end up flat in
		/// the same menu.
		/// </summary>
		static void BuildCreateMenuTree(MenuItem menuItem, IClassifier classifier, string captionAdd) 
		{
			menuItem.Text = classifier.Name;
			if (!classifier.EcoClassifier.IsAbstract)
			{
				MenuItem submenuItem = new MenuItem();
				submenuItem.Text = captionAdd;
				submenuItem.Click += new EventHandler(Events.MultiLink_Add_Click);
				menuItem.MenuItems.Add(submenuItem);
			}

			foreach (IClassifier subclass in classifier.SubTypes)
			{
				MenuItem subMenuItem = new MenuItem();
				menuItem.Parent.MenuItems.Add(subMenuItem);
				BuildCreateMenuTree(subMenuItem,subclass, captionAdd);
			}
		}


		/// <summary>
		/// Creates a DataGrid on the given control or form (the hostControl). The DataSource of the DataGrid will be bound
		/// to the multi link. A panel is added on the bottom of the form sefl containing delete, unlink and add.
		/// </summary>
		/// <param name="modelElement">The UmlMultiLinkRole for the multi link to edit</param>
		/// <param name="autoContainerArgs">Required for double click support</param>
		public static void BuildControls(Control hostControl, ElementHandle handle, IModelElement modelElement, AutoContainerArgs autoContainerArgs)
		{
			if (hostControl == null)
				throw new ArgumentNullException("hostControl");
			if (handle == null)
				throw new ArgumentNullException("handle");
			if (modelElement == null)
				throw new ArgumentNullException("modelElement");

			ExpressionHandle expressionHandle = new ExpressionHandle();
			expressionHandle.RootHandle = handle;
			// Example: an end named Orders gives "self.Orders".
			expressionHandle.Expression = "self."+modelElement.Name;

			hostControl.Text = modelElement.Name;

			// Add button panel on the bottom of control
			int buttonPanelHeight = 0;
			Panel buttonPanel = null;

			if (autoContainerArgs == null || !autoContainerArgs.ForceReadOnly)
			{
				buttonPanel = new Panel();

				// The panel is a default button's height plus a 4 px margin above and below.
				buttonPanelHeight = new Button().Height + 4 + 4;
				buttonPanel.Height = buttonPanelHeight;
				buttonPanel.Top = hostControl.Height - buttonPanel.Height;
				buttonPanel.Anchor = (AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom);

				hostControl.Controls.Add(buttonPanel);
			}
			
			// Add datagrid filling the rest of the control
			DataGrid grid = new DataGrid();
			hostControl.Controls.Add(grid);
			grid.Anchor = (AnchorStyles)(AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom);
			// Example: a 300 px host with a 31 px panel gives a grid from 4 down to 269, where the
			// panel begins.
			grid.Bounds = new Rectangle(4,4,hostControl.Width-8,hostControl.Height-buttonPanelHeight-4);
			grid.DataSource = expressionHandle;
			grid.CaptionVisible = false;

			if (autoContainerArgs != null)
				grid.DoubleClick += new EventHandler(new Events(autoContainerArgs).Grid_ShowAutoForm_DoubleClick);

			//DragDrop support
			EcoDragDropExtender builderExtender = new EcoDragDropExtender();
			builderExtender.SetEcoDragSource(grid,true);

			if (autoContainerArgs != null && autoContainerArgs.ForceReadOnly)
				grid.ReadOnly = true;
			else //DragDrop support
				builderExtender.SetEcoDropTarget(grid,true);

			//Optimization: If readonly then skip the hazzle to build all the buttons
			if (autoContainerArgs != null && autoContainerArgs.ForceReadOnly)
				return;
			
			int buttonNextLeft = 4;
			Button button = CreateNavButton(buttonNextLeft, expressionHandle, grid, ListAction.Delete);
			buttonNextLeft += button.Width + 4;
			buttonPanel.Controls.Add(button);

			button = CreateNavButton(buttonNextLeft, expressionHandle, grid, ListAction.Unlink);
			buttonNextLeft += button.Width + 4;
			buttonPanel.Controls.Add(button);

			button = CreateNavButton(buttonNextLeft, expressionHandle, grid, ListAction.Add);
			// The Add menu items look up this context from the clicked sender when creating an
			// object.
			button.Tag = new ControlBuilder.NavigationalContext(expressionHandle, modelElement.Name, autoContainerArgs);
			ContextMenu createMenu = new ContextMenu();
			button.ContextMenu = createMenu;
			MenuItem menuItem = new MenuItem();
			createMenu.MenuItems.Add(menuItem);
			string captionAdd = button.Text;
			// modelElement must be an IAssociationEnd here.
			IClass thisClass = (modelElement as IAssociationEnd).EcoAssociationEnd.Class_;
			BuildCreateMenuTree(menuItem,thisClass,captionAdd);
			buttonNextLeft += button.Width + 4;
			buttonPanel.Controls.Add(button);
		}

		// References data the grid we will display for the required link.
		private class Events
		{

			private AutoContainerArgs m_autoContainerArgs;

			public Events(AutoContainerArgs autoContainerArgs)
			{
				m_autoContainerArgs	= autoContainerArgs;
			}

			public void Grid_ShowAutoForm_DoubleClick(object sender, EventArgs e)
			{
				DataGrid grid = sender as DataGrid;
				int row = grid.CurrentRowIndex;
				// A negative index means there is no current row, so nothing is opened.
				if (row<0)	return;
				IObjectList ol = (grid.DataSource as ExpressionHandle).Element as IObjectList;
				IAutoContainer ac = AutoContainerService.Instance.RetrieveContainer((ol[row] as IObject),m_autoContainerArgs);
				ac.Show(m_autoContainerArgs);
			}
			//Support for adding an object of derived type
			public static void MultiLink_Add_Click(object sender, EventArgs e)
			{
				MenuItem clickedMenuItem = (sender as MenuItem);
				// The parent item's Text was set to classifier.Name in BuildCreateMenuTree.
				string subTypeName = (clickedMenuItem.Parent as MenuItem).Text;
				ControlBuilder.NavigationalContext.GetNavigationalContext(sender).AddToMultiLink(subTypeName);
			}
		}
	}
}
