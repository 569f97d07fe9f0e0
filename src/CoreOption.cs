/*
 * Pairs a value of any type with display text and an enabled flag. ToString returns the text, so
 * anything that shows an option through ToString displays its label rather than its value.
 */
namespace MeltaZo.Encrypto.ModelData
{
    public class CoreOption<T>
    {
        private T _coreValue;

        private string _text;

        /// <summary>
        /// Starts true, so the parameterless constructor gives an enabled option, just as the
        /// two-argument constructor does.
        /// </summary>
        private bool _enabled = true;

        public CoreOption()
        {
        }

        public CoreOption(T value, string text) : this(value, text, true)
        {
        }

        public CoreOption(T value, string text, bool enabled)
        {
            _coreValue = value;
            _text = text;
            _enabled = enabled;
        }

        public T Value
        {
            get { return _coreValue; }
            set { _coreValue = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public override string ToString()
        {
            return _text;
        }

    }
}
