/*
 * Recolours this object and up to three linked clone objects every frame by this object's world y,
 * and unless onlyColorChange is set, moves this object alone along z relative to its base z. The
 * inner band y in [6.8, 13] gives black and z = base − 10.329. Outside it, the outer band y in
 * [1.3, 18] gives white and z = base + 7. Any other y gives grey and z = base. Clone renderers are
 * looked up once in Awake, and unset clones are skipped.
 */
using UnityEngine;

[System.Serializable]
public class autoCreditsText : MonoBehaviour
{
	//private var 
	private float oldZ;
	/// <summary>
	/// Outer band limits; the inner band below lies inside this range and is tested first.
	/// </summary>
	private float posYLimesMin = 1.3f;
	private float posYLimesMax = 18f;
	
	/// <summary>
	/// Inner band limits; overlapping y values take these.
	/// </summary>
	private float posYLimesMin2 = 6.8f;
	private float posYLimesMax2 = 13f;
	
	private MeshRenderer meshRend;
	private MeshRenderer meshRendClone1;
	private MeshRenderer meshRendClone2;
	private MeshRenderer meshRendClone3;
	
	public bool onlyColorChange = false;
	
	public GameObject goClone1;
	public GameObject goClone2;
	public GameObject goClone3;
	
	private Color colA = Color.white;
	private Color colB = Color.black;
	private Color colC = Color.grey;
	
	public virtual void Awake()
	{
		// Base z; Start reads it again, so the position at Start is the one used as base.
		oldZ = transform.position.z;
		
		meshRend = (transform.GetComponent("MeshRenderer") as MeshRenderer);
		
		if(goClone1)
			meshRendClone1 = (goClone1.transform.GetComponent("MeshRenderer") as MeshRenderer);
			
		if(goClone2)
			meshRendClone2 = (goClone2.transform.GetComponent("MeshRenderer") as MeshRenderer);
		
		if(goClone3)
			meshRendClone3 = (goClone3.transform.GetComponent("MeshRenderer") as MeshRenderer);
	}
	
	public virtual void Start()
	{
		oldZ = transform.position.z;	
	}
	
	public virtual void Update()
	{
		Vector3 tmpVec3;
		
		// Example: y = 10 gives black, y = 15 gives white, y = 0.5 gives grey.
		if((transform.position.y >= posYLimesMin2) && (transform.position.y <= posYLimesMax2))
		{
			if(meshRend)
				meshRend.material.color = colB;
			if(meshRendClone1)
				meshRendClone1.material.color = colB;
			if(meshRendClone2)
				meshRendClone2.material.color = colB;
			if(meshRendClone3)
				meshRendClone3.material.color = colB;
			
			if(!onlyColorChange)
			{
				tmpVec3 = transform.position;
				tmpVec3.z = oldZ -10.329f;
				transform.position = tmpVec3;
			}
			
			// Returning here stops the outer band, which also contains this y, from overwriting
			// black with white.
			return;
		}
		
				
		if((transform.position.y >= posYLimesMin) && ( transform.position.y <= posYLimesMax))
		{
			if(meshRend)
				meshRend.material.color = colA;
			if(meshRendClone1)
				meshRendClone1.material.color = colA;
			if(meshRendClone2)
				meshRendClone2.material.color = colA;
			if(meshRendClone3)
				meshRendClone3.material.color = colA;
						
			if(!onlyColorChange)
			{
				tmpVec3 = transform.position;
				tmpVec3.z = oldZ +7;
				transform.position = tmpVec3;
			}
			
			return;
		}
		
		// Reached only when y lies outside both bands.
		if(meshRend)
			meshRend.material.color = colC;
		if(meshRendClone1)
			meshRendClone1.material.color = colC;
		if(meshRendClone2)
			meshRendClone2.material.color = colC;
		if(meshRendClone3)
			meshRendClone3.material.color = colC;
				
		if(!onlyColorChange)
		{
			tmpVec3 = transform.position;
			tmpVec3.z = oldZ;
			transform.position = tmpVec3;
		}
	}
	
	//obligatory
	public virtual void Main() {}
}
