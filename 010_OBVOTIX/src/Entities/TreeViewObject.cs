/*
 * Describes tree nodes in two shapes. Root nests its child nodes recursively, while
 * TreeViewResponse is flat and names its parent, ancestors and children by string id. Both use
 * State for open, disabled and selected flags, which default to false.
 */
namespace OBVOTIX.Entities
{
    using System.Collections.Generic;
    using OBVOTIX.Model;

    public class TreeViewObject
    {
        public partial class Root
        {
            public string id { get; set; }

            public string text { get; set; }

            public string icon { get; set; }

            public State state { get; set; }

            /// <summary>
            /// Stays null unless assigned, so a leaf node may carry null rather than an empty list.
            /// </summary>
            public List<Root> children { get; set; }
        }

        public partial class TreeViewResponse
        {
            public string id { get; set; }

            public string text { get; set; }

            public string icon { get; set; }

            public State state { get; set; }

            public string parent { get; set; }

            public List<string> parents { get; set; }

            public List<string> children { get; set; }
        }
        public class State
        {
            public bool opened { get; set; }
            public bool disabled { get; set; }
            public bool selected { get; set; }
        }
    }

}
