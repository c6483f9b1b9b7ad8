/// <summary>
/// Three billboard render modes, with Normal as 0, Horizontal as 1 and Vertical as 2.
/// </summary>
public enum RenderBillBoardType
{
    Normal,
    Horizontal,
    Vertical
}
