/*
 * Defines four named states, Idle, Cropped, Cropping and Previewing, for crop handling.
 */
using System.Linq.Expressions;

namespace Export.Control
{
    public enum CropState
    {
        Idle,
        Cropped,
        Cropping,
        Previewing
    }
}
