namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    /// <summary>
    /// Two values kept together, both settable: a name with its value in the integer editors.
    /// </summary>
    public class Pair<TFirst, TSecond>
    {
        public Pair()
        {
        }

        public Pair(TFirst aFirst, TSecond aSecond)
        {
            First = aFirst;
            Second = aSecond;
        }

        public TFirst First { get; set; }

        public TSecond Second { get; set; }
    }
}
