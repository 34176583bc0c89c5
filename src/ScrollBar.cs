/*
 * A vertical scroll bar whose thumb moves inside the bar's pixelInset. Start centres the thumb
 * horizontally and places it from pos. onMove clamps the thumb between miny and maxy and turns its
 * height into pos, which is 1 at miny and 0 at maxy. It then passes pos to the ScrollWindow, if
 * one is set.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class ScrollBar : HUDObject {
	public GUITexture scrollBarThumb;
	public ScrollWindow scrollWindow;
	float miny,maxy;
	protected float pos;
	
	protected virtual void Start () {
		miny=guiTexture.pixelInset.y;
		// maxy takes off the thumb's height so the thumb stays inside the bar's top edge.
		maxy=guiTexture.pixelInset.y+guiTexture.pixelInset.height-scrollBarThumb.pixelInset.height;
		Rect rect = scrollBarThumb.pixelInset;
		rect.x = guiTexture.pixelInset.x+guiTexture.pixelInset.width*0.5f-scrollBarThumb.pixelInset.width*0.5f; //bound thumb to center x of bar
		rect.y = (maxy-miny)*(1f-pos)+miny; //pos: 0 - ostatnie elementy, 1 - pierwsze elementy
		scrollBarThumb.pixelInset = rect;
	}
	
	public override void onTouchDown ()
	{
		base.onTouchDown ();
	}
	
	public override void onTouchUp ()
	{
		base.onTouchUp ();
	}
	
	public override void onClick ()
	{
		base.onClick ();
	}
	
	public override void onMove (Vector2 position)
	{
		base.onMove (position);
		Rect rect = scrollBarThumb.pixelInset;
		// Centres the thumb on the touch. For example, with miny 100, maxy 300 and a 40-high
		// thumb, a touch at 220 gives y 200 and pos 0.5.
		rect.y = position.y-scrollBarThumb.pixelInset.height*0.5f;
		if(rect.y<miny)
			rect.y = miny;
		else if(rect.y>maxy)
			rect.y = maxy;
		scrollBarThumb.pixelInset = rect;
		pos=1f-(rect.y-miny)/(maxy-miny);
		if(scrollWindow)
			scrollWindow.move(pos);
	}
}
