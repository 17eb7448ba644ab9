/*
 * Resizes a named GUITexture to the screen width against a 1280-pixel reference while keeping its
 * aspect ratio. The helper methods pass results through static fields and must run in the order
 * FindAndFit uses. The formulas simplify to width × Screen.width / 1280 and height × Screen.width
 * / 1280.
 */
using UnityEngine;

public class GUIUtils : MonoBehaviour {

	static float zval;
	static float xval;
	static float xdashval;
	static float ydashval;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;
	
	static void xfun(float buttonwidth,float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}
	
	static void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval = buttonwidth * minscreen / pageres;
	}
	
	static void ydashfun(float minscreen,float xdashval)
	{
		ydashval = minscreen / xdashval;
	}
	
	static void zfun()
	{
		
		zval = xval * ydashval;
	}
		
	public static GUITexture FindAndFit (string buttonName) 
	{
		
		float pageres = 1280;
		float minscreen = 720;
		
		GUITexture g = GameObject.Find (buttonName).guiTexture;
		float buttonwidth = g.gameObject.guiTexture.pixelInset.width;
		float buttonheight = g.gameObject.guiTexture.pixelInset.height;
		
		xfun (buttonwidth, buttonheight);
		xdashfun (buttonwidth, pageres, minscreen);
		ydashfun (minscreen, xdashval);
		zfun();
		// Example: a 200×100 inset on a 1920-wide screen becomes 300×150.
		g.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);
		
		
		return g;
	}
	
}
