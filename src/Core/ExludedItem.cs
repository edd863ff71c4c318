namespace EzDeploy.Core
{
    /// <summary>
    /// One exclude pattern: an assembly name where * stands for any run of characters and ? for
    /// one character.
    /// </summary>
    public class ExludedItem
    {
        private string _pattern;

        public string Pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }

        public override string ToString()
        {
            return _pattern;
        }
    }
}
