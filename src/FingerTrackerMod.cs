/*
 * Declares shared enums for directions, music type, platforms, touch phases, specie colors,
 * behavior state, specific species and texture alignment, with no logic of their own.
 */
using UnityEngine;



public enum Direction {Forward, Stop, Left, Right};




public enum MusicType{
	Music,
	FX

}


public enum Platform {
	Ipad1,
	Ipad2,
	Android,
	Editor,
	IPhone,
	IPhone4Gen
}

public enum FingerTrackerPhase
{
	/// <summary>
	/// Explicit values 0–2 fix the numbers these phases convert to as ints.
	/// </summary>
	Began =0,
	Moving =1,
	Ended =2
}

public enum SpecieColor
{
	Green,
	Red,
	Blue
}

public enum State{
	Neutral,
	Agressive	
};


public enum SpecificSpecie{
	None,
	Nebula,
	Jellyfish,
	GlowingSquid,
	GlassSquid,
	Skeleton,
	Trucheon,
	Phantom,
	Anemone,
	Malaria,
	Fish,
	Bloodbelly,
	Secret
	
}



public enum TextureAligment
{
	upperLeft, 
	upperRight, 
	upperCenter,
	lowerLeft, 
	lowerRight, 
	lowerCenter,
	middleLeft,
	middleRight,
	middleCenter
}
