using System;
using System.Runtime.InteropServices;


/// <summary>
/// Static-only helper; the private constructor stops instances from being created.
/// </summary>
public class WindowsUtils
{
	//use for displaying or hiding the task bar
	[DllImport("user32.dll")] private static extern int FindWindow(String className, String windowText);
	[DllImport("user32.dll")] private static extern int ShowWindow(int hwnd, int command);
	
	//used to show or hide the taskbar
	private const int SW_HIDE = 0;
	private const int SW_SHOW = 1;
	
	//used for obtaining the window handle
	protected static int Handle
	{
		get
		{
			// The taskbar window is looked up by its class name "Shell_TrayWnd" on every access,
			// so the handle is fetched again each time rather than stored.
			return FindWindow("Shell_TrayWnd", "");
		}
	}

    private WindowsUtils() { }
    
	//this method calls the show_window method to display the taskbar 
	//by using SW_SHOW as a paramter
	public static void Show()
	{
		ShowWindow(Handle, SW_SHOW);
	}

	//this method calls the show_window method to hide the taskbar 
	//by using SW_HIDE as a paramter
	public static void Hide()
	{
        ShowWindow(Handle, SW_HIDE);
	}


}
