/*
 * Derives a ratio from a button's width and height plus two screen values, storing each
 * intermediate in a static field. buttoncalculations must be used, because zfun reads fields set
 * by the three calls before it.
 */
using UnityEngine;

public class guiControl : MonoBehaviour
{
	
	public	static float zval;
	public static float xval;
	public static float xdashval;
	public static float ydashval;
	public static float buttonwidth;
	public static float buttonheight;
	public static  float pageres;
	public static  float minscreen;
	
	/// <summary>
	/// The parameters shadow the static fields of the same names, so those fields are never written
	/// here.
	/// </summary>
	public static void xfun(float buttonwidth, float buttonheight)
	{ 
		xval = (buttonwidth / buttonheight);
	}
	
	
	public static void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		xdashval = (buttonwidth * minscreen) / pageres;
	}
	
	
	public static void ydashfun(float minscreen, float xdashval)
	{
		ydashval = (minscreen / xdashval);
	}
	
	public static void zfun()
	{
		zval = (xval * ydashval);
	}
	
	/// <summary>
	/// Example: width 200, height 100, pageres 800, minscreen 480 gives xval 2, xdashval 120,
	/// ydashval 4 and zval 8. That equals pageres divided by height, since minscreen cancels out. A
	/// height of zero gives an infinite xval instead of an exception.
	/// </summary>
	public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun (buttonwidth, buttonheight);
		xdashfun (buttonwidth, pageres, minscreen);
		ydashfun (minscreen, xdashval);
		zfun();
		
	}


	void Start ()
	{

	}
	

	void Update ()
	{
	}
}
