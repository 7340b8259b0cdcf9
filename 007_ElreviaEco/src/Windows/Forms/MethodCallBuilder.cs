using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.AutoContainers;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Windows.Forms
{
	/// <summary>
	/// Used to create a set of Panels with controls for each of the methods of the current EcoClassifier.
	/// </summary>
	public sealed class MethodCallBuilder
	{
		// Signals if the method parameters shall be displayed using an auto scrolling panel or if the panel size shall be increased.
		private static bool AutoScrollParameters = false;

		// Auto scrolling panels requires a bit more vertical space.
		private static int MethodPanelHeight = AutoScrollParameters ? 50 : 30;

		const bool ShowParameterTypes = true;

		// Distinguishes the panels with border visible.
		const BorderStyle DefaultBorderStyle = BorderStyle.None;

		/// <summary>
		/// Creates panels on the given hostControl with one panel for each method in umlClass.
		/// Each panel containes a button used to execute the method and a set of controls (one for each parameter).
		/// The size of the hostControl is increased if required and auto scroll is enabled for all parent ScrollableControl.
		/// </summary>
		/// <param name="hostControl">Control where created panels are placed</param>
		/// <param name="ecoSpace">The Space to be used</param>
		/// <param name="handle">The ElementHandle of the current object</param>
		/// <param name="umlClass">The UmlClass for which the panels are created</param>
		/// <param name="autoContainerArgs">Determines which method visibilities are shown</param>
		public static void BuildControls(Control hostControl, EcoSpace ecoSpace, ElementHandle handle, IClass umlClass, AutoContainerArgs autoContainerArgs)
		{
			if (hostControl == null)
				throw new ArgumentNullException("hostControl");
			if (umlClass == null)
				throw new ArgumentNullException("umlClass");
			
			int nextTop = 0;
			int maxWidth = 0;

			// Only Eco-callable methods get a panel. Panels are stacked top to bottom in
			// AllMethods order.
			foreach (IMethod umlMethod in umlClass.EcoClass.AllMethods)
			{
				if (umlMethod.EcoMethod.IsEcoCallable)
				{
                    // Private methods are shown only with AllMembers, and protected ones only with
                    // ProtectedOrHigher or AllMembers. Every other visibility is always shown.
                    if (((umlMethod.Visibility != VisibilityKind.Private_) || (autoContainerArgs.MemberVisibility == AutoContainerMemberVisibility.AllMembers))
                        && ((umlMethod.Visibility != VisibilityKind.Protected_) || (autoContainerArgs.MemberVisibility == AutoContainerMemberVisibility.ProtectedOrHigher) || (autoContainerArgs.MemberVisibility == AutoContainerMemberVisibility.AllMembers))
                        )
                    {
                        bool hasParameters = umlMethod.Parameters.Count > 0;
                        Panel methodPanel = new Panel();
                        methodPanel.BorderStyle = DefaultBorderStyle;
                        methodPanel.Top = nextTop;
                        methodPanel.Height = MethodPanelHeight;
                        // A method with parameters gets 20 extra pixels for the parameter row: 30
                        // becomes 50 in the fixed layout.
                        if (hasParameters)
                            methodPanel.Height += 20;
                        if (AutoScrollParameters)
                        {
                            methodPanel.Width = hostControl.Width;
                            methodPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        }
                        else
                        {
                            methodPanel.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                        }
                        // Bottom is read after the height is final, so the next panel starts
                        // directly below this one.
                        nextTop = methodPanel.Bottom;
                        BuildControlsForMethod(methodPanel, ecoSpace, handle, umlMethod);
                        maxWidth = Math.Max(methodPanel.Width, maxWidth);

                        hostControl.Controls.Add(methodPanel);
                    }
				}
			}

			// In the fixed layout the host takes the width of the widest panel recorded.
			if (!AutoScrollParameters)
				hostControl.Width = maxWidth;

			// Lets the user scroll to panels that fall outside the host's visible area.
			if (hostControl is ScrollableControl)
				(hostControl as ScrollableControl).AutoScroll = true;
		}
        /// <summary>
        /// Walk the list of controls in the hostControl and add child buttons to the toolTip.
        /// </summary>
        /// <param name="hostControl"></param>
        /// <param name="toolTip"></param>
        static private void AddToolTips(Control hostControl, ToolTip toolTip)
        {
            // Recursive, so buttons inside nested panels also get their text as a tooltip. The 100
            // px button width can cut off long method names.
            foreach (Control child in hostControl.Controls)
            {
                if (child is Button)
                {
                    toolTip.SetToolTip(child, child.Text);
                }
                AddToolTips(child, toolTip);
            }
        }
		/// <summary>
		/// Creates controls for the given method on an autoscrolling Panel that fills the hostControl.
		/// Includes a button used to execute the method and a set of controls (one for each parameter).
		/// The size of the hostControl is increased if required and auto scroll is enabled for all parent ScrollableControl.
		/// </summary>
		public static void BuildControlsForMethod(Control hostControl, EcoSpace ecoSpace, ElementHandle handle, IMethod method)
		{
			if (hostControl == null)
				throw new ArgumentNullException("hostControl");

			const int buttonWidth = 100;
			int widthSum = 0;
			
			// The button's enable expression, the click handler and the parameter controls all
			// share these variables. Values typed into the controls are what get passed to the
			// call.
			OclVariables variables = BuildOclVariables(method,ecoSpace);

			// Create the button
			widthSum = BuildButton(hostControl,widthSum,buttonWidth,handle,method,variables);

			// Create the parameter controls
			Panel parameterControlsPanel = new Panel();
			parameterControlsPanel.BorderStyle = DefaultBorderStyle;
			// Leaves a 4 px gap after the button's right edge.
			parameterControlsPanel.Left = widthSum + 4;
			parameterControlsPanel.Height = hostControl.Height;
			Size sumPos = BuildParameterControls(parameterControlsPanel,new Point(0,0),variables);

			if (AutoScrollParameters)
			{
				// Fill the rest of the hostControl
				parameterControlsPanel.Width = hostControl.Width - parameterControlsPanel.Left;
				parameterControlsPanel.AutoScroll = true;
				
				parameterControlsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			}
			else
			{
				// Set the width to fit the parameters
				parameterControlsPanel.Width = sumPos.Width;
				// In the fixed layout the host grows so it ends at the parameter panel's right
				// edge.
				hostControl.Width = parameterControlsPanel.Right;

				// Stick to the left side.
				parameterControlsPanel.Anchor = AnchorStyles.Left | AnchorStyles.Top;
			}
			
			hostControl.Controls.Add(parameterControlsPanel);
            // Runs once per method, and each call creates a new ToolTip for that method's buttons.
            AddToolTips(hostControl, new ToolTip());
		}

		/// <summary>
		/// Creates one VariableHandle per parameter, named after the parameter and typed by its
		/// type name. Simple types start at their default content; other types get no value
		/// assigned here. The "self" column is the member the editing controls bind to.
		/// </summary>
		static private OclVariables BuildOclVariables(IMethod method, EcoSpace ecoSpace)
		{
			OclVariables retValue = new OclVariables();
			foreach (IParameter umlParameter in method.Parameters)
			{
				VariableHandle variable = new VariableHandle();
				variable.StaticValueTypeName = umlParameter.Type.Name;
				variable.EcoSpace = ecoSpace;

				if (umlParameter.Type is ISimpleType)
				{
					variable.Element.AsObject = (umlParameter.Type as ISimpleType).EcoSimpleType.DefaultContent;
				}

				OclColumn column = new OclColumn();
				column.Name = "self";
				column.Expression = "self";
				variable.Columns.Add(column);

				retValue.OclVariableCollection.Add(new OclVariable(umlParameter.Name,variable));
			}
			return retValue;
		}

		/// <summary>
		/// Creates a panel with a label and an editing control for each of the variables, placed side by side.
		/// </summary>
		/// <returns>A size object. "Width" represents the horisonal distance from the left of the panels to the right most control.
		/// "Height" represents the vertical distance from the top of the panels to the bottom most control.</returns>
		static private Size BuildParameterControls(Control hostControl, Point location, OclVariables variables)
		{
			ToolTip toolTip = new ToolTip();
			// Register start location for use in later calculations
			Point panelStart = location;

			Size maxSize = new Size(0,0);
			// Create panel and control for each parameter
			foreach (OclVariable variable in variables.OclVariableCollection)
			{
				Panel parameterPanel = new Panel();
				parameterPanel.Location = location;
				hostControl.Controls.Add(parameterPanel);

                Label parameterLabel = new Label();
				parameterLabel.Text = variable.VariableName;

				parameterPanel.Width = parameterLabel.Width + 4;
				// The label's tooltip reads "name: TypeName".
				toolTip.SetToolTip(parameterLabel, parameterLabel.Text + ": " + variable.ElementHandle.StaticUmlType.Name);

				parameterLabel.AutoSize = true;
				parameterPanel.Controls.Add(parameterLabel);
			
				// Build the control and register the last control location for use in later calculations
				maxSize = ControlBuilder.BuildControl( parameterPanel
					,variable.ElementHandle
					,"self"
					,variable.ElementHandle.StaticUmlType
					,new Point(0,parameterLabel.Height+2)
					,false
					,false
					,null);
				// Allow for slightly wider panels for readability, especially using Tabs as separators
				parameterPanel.Width = Math.Max(parameterPanel.Width, maxSize.Width+4);
				// Parameter panels run left to right, each starting where the previous one ended.
				location.X += parameterPanel.Width;
            }
			// location.X already holds the sum of all panel widths, and the last control's width
			// is added to it. Example: panels of 80 and 120 with a last control 116 wide give 316.
			// The height comes from the last control only. With no parameters the result is (0,0).
			return new Size( location.X + maxSize.Width - panelStart.X
				,location.Y + maxSize.Height - panelStart.Y);
		}

		/// <summary>
		/// Builds the parameter name list, e.g. "(a,b)" for parameters a and b, or "()" for none.
		/// </summary>
		static private string ParmList(IMethod method)
		{
			StringBuilder parms = new StringBuilder();
			parms.Append("(");
			bool first = true;
			foreach (IParameter parm in method.Parameters)
			{
				if (!first)
				{
					parms.Append(',');
				}
				parms.Append(parm.Name);
				first = false;
			}
			parms.Append(")");
			return parms.ToString();
		}
		static private int BuildButton(Control hostControl, int left, int width, ElementHandle handle, IMethod method, OclVariables variables)
		{

			ExpressionHandle expressionHandle = new ExpressionHandle();
			expressionHandle.RootHandle = handle;
			expressionHandle.Variables = variables;

			OclColumn column = new OclColumn();
			column.Name = "self";
			column.Expression = "self";
			expressionHandle.Columns.Add(column);

			string parms = ParmList(method);
            // Example: method Foo with parameter x gives "Foo?(x)". The "self" column of this
            // expression drives the button's Enabled state.
            expressionHandle.Expression = string.Format(CultureInfo.InvariantCulture, "{0}?{1}", method.Name, parms);

			// Create and add a button
			Button button = new Button();
			button.Text = method.Name;
            // A method with no Implementation and no MethodInfo that is not a trigger gets a
            // button that is permanently disabled and has no binding.
            if ((method.EcoMethod.Implementation != null) || method.EcoMethod.IsTrigger || (method.EcoMethod.MethodInfo != null))
				button.DataBindings.Add("Enabled", expressionHandle, "self");
			else
				button.Enabled = false;
			button.Left = left + 4;
			button.Top = 4;
			button.Width = width;

			// The handler holds the same variable collection the parameter controls edit, so the
			// values at click time are used.
			button.Click += new EventHandler(new ButtonExecuteMethod(handle,method,variables.OclVariableCollection).OnClick);

			hostControl.Controls.Add(button);

			// The right edge is returned so the parameter panel can be placed after the button.
			return button.Right;
		}

		// Internal support class
		private class ButtonExecuteMethod
		{
			readonly IMethod						m_Method;
			readonly IExternalVariableList	m_Variables;
			readonly ElementHandle			    m_Handle;

			public ButtonExecuteMethod(ElementHandle handle, IMethod method, IExternalVariableList variables)
			{
				m_Handle	= handle;
				m_Method	= method;
				m_Variables	= variables;
			}

			public void OnClick(object sender, EventArgs args)
			{
				try
				{
					// Arguments are collected in variable order, which follows method.Parameters
					// as built in BuildOclVariables.
					IElement[] valueList = new IElement[m_Variables.Count];

					for (int varIndex = 0; varIndex < m_Variables.Count; varIndex++)
					{
						valueList[varIndex] = m_Variables[varIndex].Element;
					}

					(m_Handle.Element as IObject).ObjectInstance.Invoke(m_Method,valueList);
				}
				catch (Exception e)
				{
					// Any exception, including one thrown by the invoked method, is shown with its
					// full text instead of leaving the click handler.
					MessageBox.Show(e.ToString(),FormsStringRes.sOperationCallFailed);
				}
			}
		}
		// Internal support class
		private class ButtonExecuteAction
		{
			readonly string						m_Action;
			readonly IExternalVariableList		m_Variables;
			readonly ElementHandle				m_Handle;

			public ButtonExecuteAction(ElementHandle handle, string action, IExternalVariableList variables)
			{
				m_Handle	= handle;
				m_Action	= action;
				m_Variables = variables;
			}

			public void OnClick(object sender, EventArgs args)
			{
				try
				{
					IActionLanguageService actionService = m_Handle.GetEcoService(typeof(IActionLanguageService)) as IActionLanguageService;
					actionService.Execute(m_Handle.Element,m_Action,m_Variables);
				}
				catch (Exception e)
				{
					MessageBox.Show(e.ToString(),FormsStringRes.sOperationCallFailed);
				}
			}
		}
	}
}
