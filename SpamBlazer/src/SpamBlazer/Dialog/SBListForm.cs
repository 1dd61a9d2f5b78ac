using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SpamBlazer.Dialog
{
    /// <summary>
    /// The list editors that the options dialog opens: one list class shown in a grid bound to its
    /// binding list (a column header sorts), saved with the class's vPersist on OK, while Cancel
    /// closes without saving. The list keeps one row made by its own AddNew, at the class's prompt
    /// text, for the user to type over; rows still at their prompt text are left out on OK.
    /// </summary>
    public partial class SBListForm : Form
    {
        protected ThisAddIn m_pthisApplication;

        protected SBListForm(ThisAddIn pthisApplication, string stringCaption, string stringDescription)
        {
            InitializeComponent();

            m_pthisApplication = pthisApplication;
            this.Text = stringCaption;
            labelDescription.Text = stringDescription;
        }

        /// <summary>
        /// Reads the list from its user file and returns the binding list to show.
        /// </summary>
        protected virtual object pFillList()
        {
            return null;
        }

        /// <summary>
        /// Writes the list to its user file and refreshes the add-in's matching cache.
        /// </summary>
        protected virtual void vPersistList()
        {
        }

        private void SBListForm_Load(object sender, EventArgs e)
        {
            listBindingSource.DataSource = pFillList();
            vKeepPromptRow();
            // The grid is bound once its list is there, so that its columns come from the list.
            dataGridViewList.DataSource = listBindingSource;
        }

        /// <summary>
        /// Adds a prompt row through the list's own AddNew once no row is left at its prompt text.
        /// The grid's own new row stays off: Mono's grid adds and cancels that row again as the
        /// current cell moves, which drops what the user typed.
        /// </summary>
        private void vKeepPromptRow()
        {
            IBindingList plist = (IBindingList)listBindingSource.List;
            foreach (object pitem in plist)
            {
                if (bIsAtPrompt(pitem))
                    return;
            }
            plist.AddNew();
            ((ICancelAddNew)plist).EndNew(plist.Count - 1);
        }

        /// <summary>
        /// True when every text of the row still holds the prompt text of a new row of its class;
        /// a ticked box alone does not make an entry.
        /// </summary>
        private static bool bIsAtPrompt(object pitem)
        {
            object pnewItem = Activator.CreateInstance(pitem.GetType());
            foreach (PropertyDescriptor pproperty in TypeDescriptor.GetProperties(pitem))
            {
                if (pproperty.PropertyType == typeof(string) && !Equals(pproperty.GetValue(pitem), pproperty.GetValue(pnewItem)))
                    return false;
            }
            return true;
        }

        private void dataGridViewList_Changed(object sender, EventArgs e)
        {
            vKeepPromptRow();
        }

        private void listBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemDeleted)
                vKeepPromptRow();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The grid's and the binding source's EndEdit push the cell and row being edited into
            // the list before it is saved.
            this.Validate();
            dataGridViewList.EndEdit();
            listBindingSource.EndEdit();
            // Rows removed here get no new prompt row.
            listBindingSource.RaiseListChangedEvents = false;
            IBindingList plist = (IBindingList)listBindingSource.List;
            for (int i = plist.Count - 1; i >= 0; i--)
            {
                if (bIsAtPrompt(plist[i]))
                    plist.RemoveAt(i);
            }
            vPersistList();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelDescription = new System.Windows.Forms.Label();
            this.dataGridViewList = new System.Windows.Forms.DataGridView();
            this.listBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBindingSource)).BeginInit();
            this.listBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.listBindingSource_ListChanged);
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Padding = new System.Windows.Forms.Padding(6);
            this.labelDescription.Size = new System.Drawing.Size(536, 40);
            this.labelDescription.TabIndex = 0;
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AutoGenerateColumns = true;
            this.dataGridViewList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.TabIndex = 1;
            this.dataGridViewList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewList_Changed);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonOK);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(536, 44);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(368, 10);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(449, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SBListForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(536, 320);
            this.Controls.Add(this.dataGridViewList);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.labelDescription);
            this.MinimizeBox = false;
            this.Name = "SBListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SBListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBindingSource)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.DataGridView dataGridViewList;
        private System.Windows.Forms.BindingSource listBindingSource;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
