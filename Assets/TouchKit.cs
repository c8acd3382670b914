/*
 * Declares global types shared across scripts, outside any namespace: enums for screen alignment
 * and touch regions, a parameterless void callback, and modes for path end points, orientation and
 * wrapping.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;


public enum Alignment{
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot
};
public delegate void OnEndCallback();
public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight,
}
public enum eEndPointsMode {
								AUTO,
								
								
								AUTOCLOSED,
								
								
								
								EXPLICIT
							};
public enum eOrientationMode {
								NODE,
								
								
								TANGENT
							};
public enum eWrapMode {
						ONCE ,
						
						LOOP
					};
