/*
 * Keeps at most one open window per key, the form's Name followed by an id, so reopening the same
 * form for the same id brings the existing window forward. Show and ShowDialog look the key up in
 * one dictionary; on a miss they register the form, store the key in its Tag and hook FormClosed,
 * whose handler removes the entry through that Tag. CloseAll closes each registered window, which
 * empties the dictionary through the same handler.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenneTix.Fenetres
{
    public class FenetreInstanceUnique
    {
        /// <summary>
        /// Key to open form; an entry lives from registration until that form's FormClosed fires.
        /// </summary>
        private Dictionary<string, object> _objectList;

        public FenetreInstanceUnique()
        {
            this._objectList = new Dictionary<string, object>();
        }

        public int Count
        {
            get { return this._objectList.Count; }
        }

        public void Show(UserControl userControl, Form formToOpen, int id = -1)
        {
            // The control must already sit on a form; otherwise ParentForm is null and setting the
            // owner's cursor throws.
            this.Show(userControl.ParentForm, formToOpen, id);
        }

        public void Show(Form owner, Form formToOpen, int id = -1)
        {
            owner.Cursor = Cursors.WaitCursor;

            string key = this.BuildKey(formToOpen.Name, id);
            // On a hit the existing window is activated and formToOpen is neither registered nor
            // shown. Example: Name 'FenClient' with id 12 gives key 'FenClient12'; the default id
            // -1 gives 'FenClient-1'.
            if (this._objectList.ContainsKey(key))
            {
                ((Form)(this._objectList[key])).Activate();
            }
            else if (this.RegisterForm(formToOpen, id))
            {
                // Tag must hold the key before the form closes, since FormClosed finds the entry
                // through it.
                formToOpen.Tag = key;
                formToOpen.FormClosed += new FormClosedEventHandler(this.FormClosed);
                formToOpen.StartPosition = FormStartPosition.CenterParent;
                formToOpen.Show(owner);
            }
            owner.Cursor = Cursors.Default;
        }

        public void Show(Form owner, Form formToOpen, string id)
        {
            owner.Cursor = Cursors.WaitCursor;

            // This overload shares the key space of the int one: id "12" and id 12 for the same
            // form name both give 'FenClient12'.
            string key = this.BuildKey(formToOpen.Name, id);
            if (this._objectList.ContainsKey(key))
            {
                ((Form)(this._objectList[key])).Activate();
            }
            else if (this.RegisterForm(formToOpen, id))
            {
                formToOpen.Tag = key;
                formToOpen.FormClosed += new FormClosedEventHandler(this.FormClosed);
                formToOpen.StartPosition = FormStartPosition.CenterParent;
                formToOpen.Show(owner);
            }
            owner.Cursor = Cursors.Default;
        }

        public DialogResult ShowDialog(Form owner, Form formToOpen, int id = -1)
        {
            DialogResult retour = DialogResult.None;
            owner.Cursor = Cursors.WaitCursor;

            string key = this.BuildKey(formToOpen.Name, id);
            if (this._objectList.ContainsKey(key))
            {
                ((Form)(this._objectList[key])).Activate();
            }
            else if (this.RegisterForm(formToOpen, id))
            {
                formToOpen.Tag = key;
                formToOpen.FormClosed += new FormClosedEventHandler(this.FormClosed);
                // Blocks until the dialog closes, by which time FormClosed has removed the entry;
                // if an existing window was only activated, the result stays DialogResult.None.
                retour = formToOpen.ShowDialog(owner);
            }
            owner.Cursor = Cursors.Default;

            return retour;
        }

        public void CloseAll()
        {
            // Forms are copied out first because each Close raises FormClosed, which removes its
            // entry and would change the dictionary mid-loop; a form whose closing is cancelled
            // keeps its entry.
            List<Form> l = new List<Form>();
            foreach (KeyValuePair<string, object> k in this._objectList)
            {
                l.Add((Form)k.Value);
            }
            foreach (Form form in l)
            {
                form.Close();
            }
        }

        private void FormClosed(object sender, FormClosedEventArgs e)
        {
            string key = "";
            if (sender is Form)
            {
                key = ((Form)sender).Tag.ToString();
            }
            if (!string.IsNullOrEmpty(key) && this._objectList.ContainsKey(key))
            {
                this._objectList.Remove(key);
            }
        }

        private bool RegisterForm(Form formToRegister, int id)
        {
            bool retour = false;
            if (formToRegister != null)
            {
                string key = this.BuildKey(formToRegister.Name, id);
                this._objectList.Add(key, formToRegister);
                retour = true;
            }
            return retour;
        }

        private bool RegisterForm(Form formToRegister, string id)
        {
            bool retour = false;
            if (formToRegister != null)
            {
                string key = this.BuildKey(formToRegister.Name, id);
                this._objectList.Add(key, formToRegister);
                retour = true;
            }
            return retour;
        }

        private string BuildKey(string formName, int id)
        {
            return formName + id.ToString();
        }

        private string BuildKey(string formName, string id)
        {
            return formName + id;
        }
    }
}
