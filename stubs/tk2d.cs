// Plain stand-in for the 2D Toolkit (tk2d), a renderer: sprites keep their state and nothing is
// drawn. The art is blank: each new sprite name gets the next id, a name keeps its id, and every
// sprite is one unit square before its scale.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
	internal static readonly tk2dSpriteCollectionData blank = new tk2dSpriteCollectionData();
	readonly Dictionary<string, int> ids = new Dictionary<string, int>();

	public int GetSpriteIdByName(string name)
	{
		int id;
		if (!ids.TryGetValue(name, out id)) ids[name] = id = ids.Count;
		return id;
	}
}

[RequireComponent(typeof(MeshRenderer))]
public class tk2dSprite : MonoBehaviour
{
	tk2dSpriteCollectionData collection;

	public int spriteId;
	public Color color = Color.white;
	public bool FlipX;
	public Vector3 scale = Vector3.one;

	public tk2dSpriteCollectionData Collection
	{
		get { return collection ?? tk2dSpriteCollectionData.blank; }
		set { collection = value; }
	}

	public int SortingOrder { get { return renderer.sortingOrder; } set { renderer.sortingOrder = value; } }

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }

	public Bounds GetBounds() { return new Bounds(Vector3.zero, new Vector3(scale.x, scale.y, 0)); }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public void Play() { }
}

public class tk2dButton : MonoBehaviour { }

public class tk2dCamera : MonoBehaviour
{
	public float ZoomFactor = 1f;
}
