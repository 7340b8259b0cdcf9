/*
 * Lists every CustomerClass in a read-only grid with Description and Default Discount columns.
 * cmhRoot tracks the grid's current row. Add opens a blank TfrmNewCustomerClass and moves the
 * grid's position when that form closes. Edit opens the same form for the selected class, and
 * Delete removes that class and saves to the database at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;

using Elrevia.Delphi;

using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
    [TUnitName("EvsaTo.JaldeNo.CustomerClasses")]
    public class TfrmCustomerClasses : TEcoDataFrame
    {
        private System.Windows.Forms.DataGrid dgCustomerClasses;
        private System.Windows.Forms.DataGridTableStyle tsCustomerClass;
        private System.Windows.Forms.DataGridTextBoxColumn colClassName;
        private System.Windows.Forms.DataGridTextBoxColumn colDefaultDiscount;

        private void InitializeComponent(  )
        {
            this.dgCustomerClasses = new System.Windows.Forms.DataGrid(  );
            this.tsCustomerClass = new System.Windows.Forms.DataGridTableStyle(  );
            this.colClassName = new System.Windows.Forms.DataGridTextBoxColumn(  );
            this.colDefaultDiscount = new System.Windows.Forms.DataGridTextBoxColumn(  );
            (( System.ComponentModel.ISupportInitialize )( this.ehRoot )).BeginInit(  );
            (( System.ComponentModel.ISupportInitialize )( this.dgCustomerClasses )).BeginInit(  );
            this.SuspendLayout(  );
            // 
            // btnAdd
            // 
            this.btnAdd.ImageIndex = 0;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler( this.btnAdd_Click );
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            EcoListActions.SetRootHandle( (System.ComponentModel.Component)( this.btnDelete ), (Elrevia.Eco.Handles.ElementHandle)( this.ehRoot ) );
            this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler( this.btnEdit_Click );
            // 
            // cmhRoot
            // 
            this.cmhRoot.BindingContext = this.dgCustomerClasses;
            // 
            // EcoListActions
            // 
            EcoListActions.DeleteQuestion = "Delete the Selected CustomerClass?";
            // 
            // ehRoot
            // 
            this.ehRoot.Expression = "CustomerClass.allInstances";
            // 
            // dgCustomerClasses
            // 
            this.dgCustomerClasses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.dgCustomerClasses.CaptionText = "Customer Classes";
            this.dgCustomerClasses.DataMember = "";
            this.dgCustomerClasses.DataSource = this.ehRoot;
            this.dgCustomerClasses.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgCustomerClasses.Location = new System.Drawing.Point( 8, 8 );
            this.dgCustomerClasses.Name = "dgCustomerClasses";
            this.dgCustomerClasses.ReadOnly = true;
            this.dgCustomerClasses.Size = new System.Drawing.Size( 680, 450 );
            this.dgCustomerClasses.TabIndex = 2;
            this.dgCustomerClasses.TableStyles.AddRange( new System.Windows.Forms.DataGridTableStyle[] {
                                                                                                         this.tsCustomerClass} );
            // 
            // tsCustomerClass
            // 
            this.tsCustomerClass.DataGrid = this.dgCustomerClasses;
            this.tsCustomerClass.GridColumnStyles.AddRange( new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                            this.colClassName,
                                                                                                            this.colDefaultDiscount} );
            this.tsCustomerClass.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.tsCustomerClass.MappingName = "";
            // 
            // colClassName
            // 
            this.colClassName.Format = "";
            this.colClassName.FormatInfo = null;
            this.colClassName.HeaderText = "Description";
            this.colClassName.MappingName = "ClassDescription";
            this.colClassName.Width = 250;
            // 
            // colDefaultDiscount
            // 
            this.colDefaultDiscount.Format = "";
            this.colDefaultDiscount.FormatInfo = null;
            this.colDefaultDiscount.HeaderText = "Default Discount";
            this.colDefaultDiscount.MappingName = "DefaultDiscount";
            this.colDefaultDiscount.Width = 120;
            // 
            // TfrmCustomerClasses
            // 
            this.Controls.Add( this.dgCustomerClasses );
            this.Name = "TfrmCustomerClasses";
            this.Size = new System.Drawing.Size( 692, 530 );
            this.Controls.SetChildIndex( this.btnEdit, 0 );
            this.Controls.SetChildIndex( this.btnDelete, 0 );
            this.Controls.SetChildIndex( this.dgCustomerClasses, 0 );
            this.Controls.SetChildIndex( this.btnAdd, 0 );
            (( System.ComponentModel.ISupportInitialize )( this.ehRoot )).EndInit(  );
            (( System.ComponentModel.ISupportInitialize )( this.dgCustomerClasses )).EndInit(  );
            this.ResumeLayout( false );
        }

        private void btnAdd_Click( object sender, System.EventArgs e )
        {
            TfrmNewCustomerClass TfrmNewCustomerClass = new TfrmNewCustomerClass( EcoSpace );
            // When the add form closes, AddCustomerClass_Closed refreshes the list and moves the
            // grid's position.
            TfrmNewCustomerClass.Closed += new System.EventHandler( AddCustomerClass_Closed );
            TfrmNewCustomerClass.Show( this );
        }

        private void btnEdit_Click( object sender, System.EventArgs e )
        {
          if (cmhRoot.Element != null)
          {
            CustomerClass CustomerClass = cmhRoot.Element.AsObject as CustomerClass;
            // Unlike Add, the edit form has no Closed handler, so the grid's position is left as
            // it is.
            TfrmNewCustomerClass TfrmNewCustomerClass = new TfrmNewCustomerClass(EcoSpace, CustomerClass);
            TfrmNewCustomerClass.Show(this);
          }
        }

        private void btnDelete_Click( object sender, System.EventArgs e )
        {
            // With no current row, nothing is deleted or saved.
            if ( cmhRoot.Element != null )
            {
                ((IObject)cmhRoot.Element).Delete();
                // Saves straight away, so the deletion is written without a separate save step.
                EcoSpace.UpdateDatabase();
            }
        }
        internal void AddCustomerClass_Closed( object sender, System.EventArgs e )
        {
            // The binding list is brought up to date first, so the count read next includes any
            // class just added.
            ehRoot.EnsureBindingList();
            // The position is set to the collection count, for example 5 when there are five
            // classes.
            cmhRoot.Position = ehRoot.Element.GetAsCollection().Count;
        }

        public TfrmCustomerClasses(  )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent(  );
        }

        public TfrmCustomerClasses( IHireEcoSpace aEcoSpace ) : 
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

        static TfrmCustomerClasses()
        {
            // Makes sure the type initializer of the Units CustomerClasses type has run before
            // this frame is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( EvsaTo.JaldeNo.Units.CustomerClasses ).TypeHandle );
        }
    }
}
