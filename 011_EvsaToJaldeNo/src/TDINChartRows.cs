/*
 * Shows every DINChartRow, sorted by SkierCode, in a read-only grid bound to ehRoot. cmhRoot
 * follows the grid's current row, and it is the only input to the edit handler. The Add and Delete
 * buttons are hidden, so the frame's only action is to open the selected row in TDINChartRowForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;

using Elrevia.Delphi;

using EvsaTo.JaldeNo.Units;
using SnowClassesUnit;

namespace EvsaTo.JaldeNo
{
    [ TUnitName( "EvsaTo.JaldeNo.DINChartRows" ) ]
    public class TDINChartRows : TEcoDataFrame
    {
        private System.Windows.Forms.DataGrid dgDINChartRows;

        private void InitializeComponent(  )
        {
          this.dgDINChartRows = new System.Windows.Forms.DataGrid(  );
          (( System.ComponentModel.ISupportInitialize )( this.ehRoot )).BeginInit(  );
          (( System.ComponentModel.ISupportInitialize )( this.dgDINChartRows )).BeginInit(  );
          this.SuspendLayout(  );
          // 
          // btnAdd
          // 
          this.btnAdd.ImageIndex = 0;
          this.btnAdd.Name = "btnAdd";
          this.btnAdd.Visible = false;
          // 
          // btnDelete
          // 
          this.btnDelete.Name = "btnDelete";
          EcoListActions.SetRootHandle( (System.ComponentModel.Component)( this.btnDelete ), (Elrevia.Eco.Handles.ElementHandle)( this.ehRoot ) );
          this.btnDelete.Visible = false;
          // 
          // btnEdit
          // 
          this.btnEdit.Name = "btnEdit";
          this.btnEdit.Click += new System.EventHandler( this.btnEdit_Click );
          // 
          // cmhRoot
          // 
          this.cmhRoot.BindingContext = this.dgDINChartRows;
          // 
          // EcoListActions
          // 
          EcoListActions.DeleteQuestion = "Delete the Selected Tender?";
          // 
          // ehRoot
          // 
          this.ehRoot.Expression = "DINChartRow.allInstances->orderBy(SkierCode)";
          // 
          // dgDINChartRows
          // 
          this.dgDINChartRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right));
          this.dgDINChartRows.CaptionText = "DIN Chart";
          this.dgDINChartRows.DataMember = "";
          this.dgDINChartRows.DataSource = this.ehRoot;
          this.dgDINChartRows.HeaderForeColor = System.Drawing.SystemColors.ControlText;
          this.dgDINChartRows.Location = new System.Drawing.Point( 8, 8 );
          this.dgDINChartRows.Name = "dgDINChartRows";
          this.dgDINChartRows.ReadOnly = true;
          this.dgDINChartRows.Size = new System.Drawing.Size( 680, 450 );
          this.dgDINChartRows.TabIndex = 2;
          // 
          // TDINChartRows
          // 
          this.Controls.Add( this.dgDINChartRows );
          this.Name = "TDINChartRows";
          this.Size = new System.Drawing.Size( 692, 530 );
          this.Controls.SetChildIndex( this.btnEdit, 0 );
          this.Controls.SetChildIndex( this.btnDelete, 0 );
          this.Controls.SetChildIndex( this.dgDINChartRows, 0 );
          this.Controls.SetChildIndex( this.btnAdd, 0 );
          (( System.ComponentModel.ISupportInitialize )( this.ehRoot )).EndInit(  );
          (( System.ComponentModel.ISupportInitialize )( this.dgDINChartRows )).EndInit(  );
          this.ResumeLayout( false );
        }

        private void btnEdit_Click( object sender, System.EventArgs e )
        {
          // Element is null when the grid has no current row, and then the click does nothing.
          if ( this.cmhRoot.Element != null )
          {
            // The `as` cast gives null if the element is not a DINChartRow, and that null is
            // passed on to the form.
            DINChartRow DINChartRow = this.cmhRoot.Element.AsObject as DINChartRow;
            // The form gets the frame's EcoSpace and opens modeless with this frame as owner, so
            // the list stays usable while the form is open.
            TDINChartRowForm tmpfrmDINChartRow = new TDINChartRowForm( this.EcoSpace, DINChartRow );
            ( tmpfrmDINChartRow).Show( this );
          }
        }

        public TDINChartRows(  )
        {
          //
          // Required for Windows Form Designer support
          //
          InitializeComponent(  );
        }

        public TDINChartRows( IHireEcoSpace aEcoSpace ) : 
            base ( aEcoSpace )
        {
          //
          // Required for Windows Form Designer support
          //
          InitializeComponent(  );
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
          if ( disposing )
          {
            if ( components != null )
            {
              components.Dispose(  );
            }
          }
          base.Dispose( disposing );
        }

        static TDINChartRows()
        {
          // Makes sure the type initializer of the Units DINChartRows type has run before this
          // frame type is used.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( EvsaTo.JaldeNo.Units.DINChartRows ).TypeHandle );
        }
    }
}
