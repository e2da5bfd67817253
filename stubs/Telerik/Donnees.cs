// Stand-in for Telerik UI for WinForms data descriptors (FilterDescriptor, GroupDescriptor and their collections).
using System.ComponentModel;
using System.Globalization;

namespace Telerik.WinControls.Data
{
    public enum FilterOperator
    {
        None, IsLike, IsNotLike, IsLessThan, IsLessThanOrEqualTo, IsEqualTo, IsNotEqualTo, IsGreaterThanOrEqualTo, IsGreaterThan,
        StartsWith, EndsWith, Contains, NotContains, IsNull, IsNotNull, IsContainedIn, IsNotContainedIn
    }

    /// <summary>Filtre sur une colonne (nom de colonne ou de propriété) : une ligne qui échoue est masquée.</summary>
    public class FilterDescriptor : INotifyPropertyChanged
    {
        private string _propertyName;
        private FilterOperator _operator;
        private object _value;
        public event PropertyChangedEventHandler PropertyChanged;

        public FilterDescriptor() { }
        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value) { _propertyName = propertyName; _operator = filterOperator; _value = value; }

        public string PropertyName { get => _propertyName; set { _propertyName = value; Changer(nameof(PropertyName)); } }
        public FilterOperator Operator { get => _operator; set { _operator = value; Changer(nameof(Operator)); } }
        public object Value { get => _value; set { _value = value; Changer(nameof(Value)); } }
        public bool IsFilterEditor { get; set; }
        private void Changer(string nom) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nom));

        /// <summary>Vrai si la valeur (et son texte affiché) satisfait le filtre.</summary>
        public virtual bool Satisfait(object valeur, string texte)
        {
            bool vide = valeur == null || valeur == DBNull.Value;
            string t = (texte ?? Convert.ToString(valeur, CultureInfo.CurrentCulture) ?? "").ToLowerInvariant();
            string v = (Convert.ToString(_value, CultureInfo.CurrentCulture) ?? "").ToLowerInvariant();
            switch (_operator)
            {
                case FilterOperator.None: return true;
                case FilterOperator.IsNull: return vide;
                case FilterOperator.IsNotNull: return !vide;
                case FilterOperator.Contains: return t.Contains(v);
                case FilterOperator.NotContains: return !t.Contains(v);
                case FilterOperator.StartsWith: return t.StartsWith(v);
                case FilterOperator.EndsWith: return t.EndsWith(v);
                case FilterOperator.IsLike: return t.Contains(v.Replace("%", "").Replace("*", ""));
                case FilterOperator.IsNotLike: return !t.Contains(v.Replace("%", "").Replace("*", ""));
                case FilterOperator.IsContainedIn: return (_value as System.Collections.IEnumerable)?.Cast<object>().Any(x => Comparer(valeur, x) == 0) ?? false;
                case FilterOperator.IsNotContainedIn: return !((_value as System.Collections.IEnumerable)?.Cast<object>().Any(x => Comparer(valeur, x) == 0) ?? false);
            }
            if (vide || _value == null) return (_operator == FilterOperator.IsEqualTo) == (vide && _value == null);
            int c = Comparer(valeur, _value);
            switch (_operator)
            {
                case FilterOperator.IsEqualTo: return c == 0;
                case FilterOperator.IsNotEqualTo: return c != 0;
                case FilterOperator.IsLessThan: return c < 0;
                case FilterOperator.IsLessThanOrEqualTo: return c <= 0;
                case FilterOperator.IsGreaterThan: return c > 0;
                case FilterOperator.IsGreaterThanOrEqualTo: return c >= 0;
                default: return true;
            }
        }

        private static int Comparer(object valeur, object filtre)
        {
            if (valeur == null || filtre == null) return valeur == filtre ? 0 : valeur == null ? -1 : 1;
            try
            {
                Type type = Nullable.GetUnderlyingType(valeur.GetType()) ?? valeur.GetType();
                object converti = type.IsEnum ? Enum.ToObject(type, filtre) : Convert.ChangeType(filtre, type, CultureInfo.CurrentCulture);
                if (valeur is IComparable comparable) return comparable.CompareTo(converti);
            }
            catch (Exception) { }
            return string.Compare(Convert.ToString(valeur), Convert.ToString(filtre), StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>Collection qui signale chaque changement (ajout, retrait, modification d'un élément).</summary>
    public class DescriptorCollection<T> : RadCollection<T>
    {
        public event EventHandler Changed;
        public DescriptorCollection() : base(null, null) { }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); if (item is INotifyPropertyChanged n) n.PropertyChanged += ElementChange; Signaler(); }
        protected override void RemoveItem(int index) { if (this[index] is INotifyPropertyChanged n) n.PropertyChanged -= ElementChange; base.RemoveItem(index); Signaler(); }
        protected override void ClearItems() { foreach (var n in this.OfType<INotifyPropertyChanged>()) n.PropertyChanged -= ElementChange; bool avait = Count > 0; base.ClearItems(); if (avait) Signaler(); }
        private void ElementChange(object sender, PropertyChangedEventArgs e) => Signaler();
        private void Signaler() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class FilterDescriptorCollection : DescriptorCollection<FilterDescriptor> { }

    /// <summary>Regroupement sur une propriété (les appelants ne font que vider la collection).</summary>
    public class GroupDescriptor { }

    /// <summary>
    /// Group descriptors are only stored and never group the rows, whereas Telerik's grid groups
    /// its rows by each descriptor in this collection.
    /// </summary>
    public class GroupDescriptorCollection : DescriptorCollection<GroupDescriptor> { }
}
