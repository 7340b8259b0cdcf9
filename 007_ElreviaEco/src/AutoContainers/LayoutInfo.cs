/*
 * Holds fixed pixel spacings for laying out controls: outer margins, gaps between controls, a
 * small nudge and extra indentation for nested panels.
 */
using Elrevia.Eco.WinForm;
using System.Resources;

namespace Elrevia.Eco.AutoContainers
{
  public class LayoutInfo
  {
    public const int RightMargin = 4;
    public const int LeftMargin = 4;
    public const int TopMargin = 4;
    public const int BottomMargin = 4;
    public const int VerticalSpace = 4;
    public const int HorizontalSpace = 4;
    public const int Nudge = 2;
    public const int PanelNestingSpace = 8;

    public LayoutInfo()
      : base()
    {
    }
  }
}
