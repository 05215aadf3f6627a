// Stand-ins for the 2D Toolkit add-on (tk2dSprite, tk2dSpriteCollectionData, tk2dButton), written
// from how the game's scripts and the player call them. A sprite is its name: nothing is drawn.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public string[] spriteNames;

	/// <summary>
	/// The index of the sprite, or -1 where none has that name.
	/// </summary>
	public int GetSpriteIdByName (string name)
	{
		return Array.IndexOf (spriteNames, name);
	}
}

public class tk2dSprite : Component
{
	public Color color = new Color (1, 1, 1, 1);
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection;
	public int spriteId;

	public string spriteName { get { return Collection.spriteNames[spriteId]; } }

	/// <summary>
	/// An id outside the collection leaves the sprite as it is.
	/// </summary>
	public void SetSprite (int newSpriteId)
	{
		if (newSpriteId >= 0 && newSpriteId < Collection.spriteNames.Length)
			spriteId = newSpriteId;
	}
}

/// <summary>
/// A click while enabled sends messageName, with messageArgument where one is set, to targetObject.
/// </summary>
public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;
	public object messageArgument;

	public void Click ()
	{
		if (enabled)
			targetObject.SendMessage (messageName, messageArgument);
	}
}
