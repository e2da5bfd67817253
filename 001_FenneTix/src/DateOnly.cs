// Stand-in for .NET 6's DateOnly/TimeOnly on net48: only the members ucDateSelection calls.
namespace FenneTix
{
    public readonly struct DateOnly : IEquatable<DateOnly>
    {
        private readonly DateTime _date;

        private DateOnly(DateTime date)
        {
            _date = date.Date;
        }

        public static DateOnly MinValue => new DateOnly(DateTime.MinValue);

        public static DateOnly FromDateTime(DateTime dateTime) => new DateOnly(dateTime);

        /// <summary>
        /// TimeOnly ne connaît que MinValue (minuit): la date est rendue à minuit.
        /// </summary>
        public DateTime ToDateTime(TimeOnly time) => _date;

        public bool Equals(DateOnly other) => _date == other._date;
        public override bool Equals(object obj) => obj is DateOnly other && Equals(other);
        public override int GetHashCode() => _date.GetHashCode();
        public static bool operator ==(DateOnly left, DateOnly right) => left.Equals(right);
        public static bool operator !=(DateOnly left, DateOnly right) => !left.Equals(right);
    }

    public readonly struct TimeOnly
    {
        public static TimeOnly MinValue => default;
    }
}
