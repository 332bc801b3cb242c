namespace Maps.Plugins.ViewModels
{
    /// <summary>
    /// A value offered in a choice list, with the name the list shows for it.
    /// </summary>
    public class Parameter<T>
    {
        public Parameter(T value, string name)
        {
            Value = value;
            Name = name;
        }

        public T Value { get; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
