namespace ClassList
{
    public class Node
    {
        public Node() { }
        public Node(CommonConstants.NodeInfo p) { }
    }
    public class TagManager
    {
    }
}
