/*
 * Builds forms that show an ecospace element. Each auto form binds the element through its own
 * ReferenceHandle, which is disposed with the form. It builds its controls against that handle
 * from the args it is given, and is shown modal or modeless. An object gets a tab for its
 * attributes and single links, a tab per multi-link and a tab for methods. A list gets a grid
 * whose double click opens the form of the picked element through the auto-container service.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Windows.Forms;

namespace Elrevia.Eco.AutoContainers
{
	/// <summary>
	/// The factory for objects of any class: a DefaultAutoForm.
	/// </summary>
	public class AutoContainerFactory : IAutoContainerFactory
	{
		public IAutoContainer AutoContainer
		{
			get { return new DefaultAutoForm(); }
		}

		public bool Matches(IModelElement modelElement)
		{
			// Any class matches, so this factory serves objects of every class.
			return modelElement is IClass;
		}
	}

	/// <summary>
	/// A form showing an element through a reference handle; the subclasses build its controls.
	/// </summary>
	public abstract class AbstractAutoForm : Form, IAutoContainer
	{
		protected readonly ReferenceHandle m_Handle = new ReferenceHandle();

		protected AbstractAutoForm()
		{
			StartPosition = FormStartPosition.WindowsDefaultLocation;
			// The handle belongs to the form and is disposed together with it.
			Disposed += delegate { m_Handle.Dispose(); };
		}

		public EcoSpace EcoSpace
		{
			set { m_Handle.EcoSpace = value; }
		}

		public abstract void BuildControls(IElement element, AutoContainerArgs autoContainerArgs);

		public void HookUpGUI(EcoSpace ecoSpace, IElement element)
		{
			m_Handle.EcoSpace = ecoSpace;
			m_Handle.SetElement(element);
			// An element without a UML type gets an empty caption.
			Text = element.UmlType == null ? "" : element.UmlType.Name;
		}

		public void Show(AutoContainerArgs autoContainerArgs)
		{
			// Null args give a modeless form.
			if (autoContainerArgs != null && autoContainerArgs.ShowModal)
				ShowDialog();
			else
			{
				Show();
				// Activate brings the form to the front even if it was already shown.
				Activate();
			}
		}
	}

	/// <summary>
	/// An object's form: a control per attribute and single link, a page per multi-link, and
	/// its methods.
	/// </summary>
	public class DefaultAutoForm : AbstractAutoForm
	{
		private static bool Shown(IFeature feature, AutoContainerArgs args)
		{
			// PublicOnly shows public features, ProtectedOrHigher hides only private ones, and any
			// other setting shows all features.
			switch (args.MemberVisibility)
			{
				case AutoContainerMemberVisibility.PublicOnly:
					return feature.Visibility == VisibilityKind.Public_;
				case AutoContainerMemberVisibility.ProtectedOrHigher:
					return feature.Visibility != VisibilityKind.Private_;
				default:
					return true;
			}
		}

		public override void BuildControls(IElement element, AutoContainerArgs autoContainerArgs)
		{
			IClass umlClass = element.UmlType as IClass;
			// An element whose type is not a class gets no controls.
			if (umlClass == null)
				return;
			TabControl tabs = new TabControl();
			tabs.Dock = DockStyle.Fill;
			Controls.Add(tabs);
			TabPage attributes = new TabPage(umlClass.Name);
			attributes.AutoScroll = true;
			tabs.TabPages.Add(attributes);
			int top = LayoutInfo.TopMargin;
			int width = 0;
			foreach (IStructuralFeature feature in umlClass.EcoClass.AllStructuralFeatures)
			{
				if (!Shown(feature, autoContainerArgs))
					continue;
				// A link to many objects gets a tab of its own; single links and attributes go on
				// the first tab.
				if (feature is IAssociationEnd && !feature.Multiplicity.IsSingle)
				{
					TabPage page = new TabPage(feature.Name);
					tabs.TabPages.Add(page);
					MultilinkBuilder.BuildControls(page, m_Handle, feature, autoContainerArgs);
					continue;
				}
				Label label = new Label();
				label.Text = feature.Name;
				label.AutoSize = true;
				label.Location = new Point(LayoutInfo.LeftMargin, top);
				attributes.Controls.Add(label);
				// Frozen features get read-only controls, and so does every feature when the args
				// force read-only.
				bool readOnly = autoContainerArgs.ForceReadOnly || feature.Changeability == ChangeableKind.Frozen;
				Size size = ControlBuilder.BuildControl(attributes, m_Handle, feature.Name, feature.Type_,
					new Point(LayoutInfo.LeftMargin, label.Bottom + LayoutInfo.Nudge), readOnly, false, autoContainerArgs);
				// The next label's top comes from the height the builder returns plus spacing, and
				// the widest control sets the form's width.
				top = size.Height + LayoutInfo.VerticalSpace;
				width = Math.Max(width, size.Width);
			}
			TabPage methods = new TabPage(FormsStringRes.sMethodsTabCaption);
			MethodCallBuilder.BuildControls(methods, autoContainerArgs.EcoSpace, m_Handle, umlClass, autoContainerArgs);
			// The methods tab is added only if the builder put controls on it.
			if (methods.Controls.Count > 0)
				tabs.TabPages.Add(methods);
			// The form is at least 300 by 200. For example, a widest control of 250 gives 250 plus
			// the right margin, or 300 if that sum is smaller.
			ClientSize = new Size(Math.Max(width + LayoutInfo.RightMargin, 300), Math.Max(top + 40, 200));
		}
	}

	/// <summary>
	/// A list's form: a grid of its elements; a double click opens the element's form.
	/// </summary>
	public class DefaultAutoListForm : AbstractAutoForm
	{
		private AutoContainerArgs m_Args;
		private readonly DataGrid m_Grid = new DataGrid();

		public override void BuildControls(IElement element, AutoContainerArgs autoContainerArgs)
		{
			m_Args = autoContainerArgs;
			m_Grid.Dock = DockStyle.Fill;
			m_Grid.ReadOnly = autoContainerArgs.ForceReadOnly;
			m_Grid.DataSource = m_Handle;
			m_Grid.DoubleClick += new EventHandler(GridDoubleClick);
			Controls.Add(m_Grid);
		}

		private void GridDoubleClick(object sender, EventArgs e)
		{
			IElementCollection list = m_Handle.Element as IElementCollection;
			int row = m_Grid.CurrentRowIndex;
			// A double click on no row, or past the end of the list, does nothing. A picked
			// element opens with the args this form was built with.
			if (list != null && row >= 0 && row < list.Count)
				AutoContainerService.Instance.RetrieveContainer(list[row], m_Args).Show(m_Args);
		}
	}
}
