/*
 * Grid layout choices, tagged with the Description texts Linear and Hexagonal.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace Spotty_MultiImage_Aux.Datastructures
{
    public enum GridType
    {
        [Description("Linear")] line,
        [Description("Hexagonal")] hexagonal
    }
}
