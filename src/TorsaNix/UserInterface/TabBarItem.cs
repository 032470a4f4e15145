/*
 * Value type bundling an integer tag, a Tab and its RectTransform, set unchanged by the
 * constructor.
 */
namespace TorsaNix.UserInterface
{
    public struct TabBarItem
    {
        public int tag;
        public Tab tab;
        public UnityEngine.RectTransform transform;

        public TabBarItem(int tag, Tab tab, UnityEngine.RectTransform transform)
        {
            this.tag = tag;
            this.tab = tab;
            this.transform = transform;
        }
    }
}
