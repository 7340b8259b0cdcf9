/*
 * Hosts a user control tied to an ECO space. Its root reference handle feeds an expression handle
 * and the global action extender, and on load it runs the same Mono control repairs as the forms.
 * A frame built with a space gets its handle pointed at that space, while the parameterless
 * constructor keeps the designer's space type.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.WinForm;

namespace EvsaTo.JaldeNo
{
	[TUnitNameAttribute("EvsaTo.JaldeNo.EcoFrame")]
	public partial class TEcoFrame : System.Windows.Forms.UserControl
	{
		protected Elrevia.Eco.Handles.ReferenceHandle rhRoot;
		protected Elrevia.Eco.WinForm.EcoActionExtender EcoGlobalActions;
		protected Elrevia.Eco.WinForm.EcoListActionExtender EcoListActions;
		protected IHireEcoSpace fEcoSpace;
        public Elrevia.Eco.Handles.ExpressionHandle ehRoot;
        public System.Windows.Forms.ToolTip ToolTip1;
        protected internal System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			TEcoWinForm.MendMonoControls(this);
			base.OnLoad(e);
		}

		/// <summary>
		/// aEcoSpace must not be null, since its runtime type is read and replaces the type
		/// InitializeComponent set. The space itself is attached only when it is an EcoSpace;
		/// otherwise the handle's space is null.
		/// </summary>
		public TEcoFrame(IHireEcoSpace aEcoSpace)
		{
			this.InitializeComponent();
			this.fEcoSpace = aEcoSpace;
			this.rhRoot.EcoSpaceType = ((object)this.EcoSpace).GetType();
			this.rhRoot.EcoSpace = this.EcoSpace as Elrevia.Eco.Handles.EcoSpace;
		}

		public TEcoFrame()
		{
			this.InitializeComponent();
		}

		[Browsable(false)]
		public IHireEcoSpace EcoSpace
		{
			get
			{
				IHireEcoSpace Result = fEcoSpace;
				return Result;
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.rhRoot = new Elrevia.Eco.Handles.ReferenceHandle();
			this.EcoGlobalActions = new Elrevia.Eco.WinForm.EcoActionExtender();
			this.EcoListActions = new Elrevia.Eco.WinForm.EcoListActionExtender();
			this.ehRoot = new Elrevia.Eco.Handles.ExpressionHandle();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			// 
			// rhRoot
			// 
			this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
			// 
			// EcoGlobalActions
			// 
			this.EcoGlobalActions.RootHandle = this.rhRoot;
			// 
			// ehRoot
			// 
			this.ehRoot.RootHandle = this.rhRoot;
			this.Name = "TEcoFrame";
			this.Size = new System.Drawing.Size(612, 530);

		}
		static TEcoFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.EcoFrame).TypeHandle);
		}
	}
}
