namespace msclr.interop
{
    // Root class for all marshalling context nodes.
    internal class context_node_base
    {
        public context_node_base()
        {
        }

        /// <summary>
        /// Static and true for every node type, so it tells nothing apart between nodes.
        /// </summary>
        public static bool _Needs_Context = true;
    }
}
