/*
 * Base RadForm that derived windows inherit for shared helpers: switching the cursor, pumping
 * pending messages, closing after the current handler, and binding a BindingSource to a list or a
 * single object. InitializeComponent creates an ErrorProvider inside the components container,
 * which Dispose releases, and whose container control is this form.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Telerik.WinControls.Themes;

namespace FenneTix.Fenetre
{
    public class FenModeleStandard : Telerik.WinControls.UI.RadForm
    {
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.ErrorProvider FenModeleErrorProvider;
        private Office2010SilverTheme office2010SilverTheme1;
        private Office2013LightTheme office2013LightTheme1;
        private FluentTheme fluentTheme1;

        public FenModeleStandard()
            : base()
        {
            InitializeComponent();
        }

        // --------------------------------------------
        // Méthodes privées et/ou communes aux classes dérivées
        // --------------------------------------------
        protected void CurseurAttente()
        {
            this.Cursor = Cursors.WaitCursor;
        }

        protected void CurseurParDefaut()
        {
            this.Cursor = Cursors.Default;
        }

        protected void RefreshUI()
        {
            // Processes every pending window message so cursor changes and repaints show during
            // long work; input queued meanwhile is handled too, so event handlers can re-enter.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// A non-null source is assigned as is; unless it is a List&lt;T&gt;, ResetCurrentItem then
        /// makes bound controls reread the current item. Example: a List&lt;int&gt; skips the
        /// reset, while a single object or an int[] gets it.
        /// </summary>
        protected void AssignBindingSource(BindingSource lBindingSource, object lDataSource)
        {
            if (lDataSource != null)
            {
                lBindingSource.DataSource = lDataSource; 
                
                // sinon IList i = (IList)lDataSource; provoque une exception InvalidCastException si lDataSource n'implémente aps ienumerable
                if (!IsList(lDataSource))
                {
                    lBindingSource.ResetCurrentItem();
                }
            }
            else
            {
                // Une liste vide du même type d'éléments remplace la source: Clear viderait la liste
                // de l'appelant (ou lèverait une exception pour un tableau).
                lBindingSource.DataSource = ListBindingHelper.GetListItemType(lBindingSource.List);
            }
        }

        protected void ForceClose()
        {
            // BeginInvoke queues Close on the message loop, so the form closes after the current
            // handler returns; the window handle must already exist for BeginInvoke to succeed.
            this.BeginInvoke(new MethodInvoker(Close));
        }

        private bool IsList(object o)
        {
            if (o == null)
            {
                return false;
            }

            // True only when the runtime type is List<T> itself: arrays, ArrayList and other IList
            // types give false.
            return (o is IList &&
                o.GetType().IsGenericType &&
                o.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(List<>)));
        }

        private bool IsDictionary(object o)
        {
            if (o == null)
            {
                return false;
            }

            return (o is IDictionary &&
                o.GetType().IsGenericType &&
                o.GetType().GetGenericTypeDefinition().IsAssignableFrom(typeof(Dictionary<,>)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FenModeleErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.office2010SilverTheme1 = new Telerik.WinControls.Themes.Office2010SilverTheme();
            this.office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.fluentTheme1 = new Telerik.WinControls.Themes.FluentTheme();
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // FenModeleErrorProvider
            // 
            this.FenModeleErrorProvider.ContainerControl = this;
            // 
            // FenModeleStandard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(298, 279);
            this.Name = "FenModeleStandard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FenModeleStandard";
            this.ThemeName = "ControlDefault";
            ((System.ComponentModel.ISupportInitialize)(this.FenModeleErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
