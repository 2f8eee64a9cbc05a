/*
 * An empty class whose constructor does nothing.
 */
using System.Windows.Forms;

using Common;

namespace ControlMoudle
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
