// Stand-in for the native window handle type HWND__ of the CNC layer's headers.
public struct HWND__
{
    public int unused;
}
