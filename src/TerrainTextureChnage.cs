using UnityEngine;

/// <summary>
/// Replaces terrain layer textures at start while keeping their tiling.
/// </summary>
public class TerrainTextureChnage : MonoBehaviour {
	
	public Terrain terrain;
	public Texture2D[] TextureIn;

	// Use this for initialization
	void Start () {
		SetTerrainSplatMap(terrain, TextureIn);
	}

	/**
* Sets the terrain's splat map to use the supplied textures, keeping the
* tile size and tile offset of each existing splat prototype.
*/
	void SetTerrainSplatMap(Terrain terrain, Texture2D[] textures){
		Debug.Log ("Terrian Texture...");
		TerrainData tdata = terrain.terrainData;
		// Assign a tile offset for each texture.
		SplatPrototype[] splats = new SplatPrototype[tdata.splatPrototypes.Length];
		for (int i = 0; i < tdata.splatPrototypes.Length; i++) {
			splats[i] = new SplatPrototype();
			splats[i].texture = textures[i];
			// Copies each layer's existing tile size and offset so only the texture changes.
			splats[i].tileSize = new Vector2(tdata.splatPrototypes[i].tileSize.x,tdata.splatPrototypes[i].tileSize.y);
			splats[i].tileOffset = new Vector2(tdata.splatPrototypes[i].tileOffset.x,tdata.splatPrototypes[i].tileOffset.y);
		}
		// Finally assign the new splats to the terrain.
		tdata.splatPrototypes = splats;
	}

}
