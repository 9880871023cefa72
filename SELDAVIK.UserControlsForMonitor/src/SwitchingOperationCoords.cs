/*
 * Bundles a short source, a Triple point and a switching direction into one value-type record.
 */
using SELDAVIK.Common.Types;
using SELDAVIK.MP85AToolkit;

namespace SELDAVIK.UserControlsForMonitor
{
  public struct SwitchingOperationCoords
  {
    public short Source;
    public Triple Point;
    public enSwitchingDirection SwitchingDirection;
  }
}
