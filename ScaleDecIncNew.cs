/*
 * Shrinks or grows a numbered set of objects while a tool collider touches them. Start gathers the
 * objects named ObjectsNameInitial plus 1 to numberOfObjects; each frame, every touched object
 * tagged "1" or "2" steps its scale by alphaValue until x crosses lastAlphaValue, then is tagged
 * "100", plays completion effects and sends actionName to TargetObject. The tag is the state: "1"
 * idle, "2" being touched, "100" done. All objects share one set of stepping particles and sound.
 */
using UnityEngine;
using System.Collections;

public class ScaleDecIncNew : MonoBehaviour {
	
	public string ObjectsNameInitial = "null";
	public int numberOfObjects;
	public GameObject toolObject;
	public GameObject toolRect;
	/// <summary>
	/// Index i holds the object named ObjectsNameInitial + (i + 1).
	/// </summary>
	private System.Collections.ArrayList objectsArray;
	/// <summary>
	/// Scale change per frame for a touched object; with scale 1, step 0.01 and lastAlphaValue
	/// 0.01, shrinking takes about 100 frames of contact.
	/// </summary>
	public float alphaValue = 0.01f;
	/// <summary>
	/// Finish threshold on the x scale: done once x is at or below it when shrinking, or at or
	/// above it when growing.
	/// </summary>
	public float lastAlphaValue = 0.01f;
	public GameObject TargetObject;
	public string actionName;
	public GameObject particlesOnAlphaDec;
	public GameObject completionParticles;
	public GameObject soundOnAlphaDec;
	public GameObject completeionSound;
	public bool isScaleDec;
	public bool isScaleInc;
	
	
	void  Start () {
		
		objectsArray = new System.Collections.ArrayList();
		for(int i=1;i<=numberOfObjects;i++)
		{
			
			GameObject childObject = GameObject.Find(ObjectsNameInitial+i);
			objectsArray.Add(childObject);
		}
		if(completionParticles)
		{
			// Sorting order 22 draws the particles above renderers with a lower order in the same
			// sorting layer.
			completionParticles.renderer.sortingOrder = 22;
		}
		if(particlesOnAlphaDec)
		{
			particlesOnAlphaDec.renderer.sortingOrder = 22;
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(isScaleDec){
			for(int i=0;i<numberOfObjects;i++)
			{
				GameObject SelectedObject = (GameObject)objectsArray[i];
				
				
				if (SelectedObject.collider.bounds.Intersects(toolRect.collider.bounds)) {
					
					// Only tags "1" and "2" are worked; a finished "100" object falls through to
					// the release checks below.
					if((SelectedObject.tag.Equals("1")) || (SelectedObject.tag.Equals("2")))
					{
						// The threshold is checked before stepping, so finishing takes one more
						// frame: with step 0.01 and threshold 0.01, x 0.015 becomes 0.005, and the
						// next frame completes.
						if(SelectedObject.transform.localScale.x <= lastAlphaValue)
						{
							
							
							
							SelectedObject.tag = ("100");
							
							
							
							if(particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying)
							{
								particlesOnAlphaDec.particleSystem.Stop();
							}
							if(soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying)
							{
								soundOnAlphaDec.audio.Stop();
							}
							
							if(completionParticles != null){
								completionParticles.transform.position = SelectedObject.transform.position;
								completionParticles.particleSystem.Play();
							}
							
							// Integer Random.Range excludes its upper bound, so one of SPARKLE1 to
							// SPARKLE4 plays.
							GameObject.Find("SPARKLE"+Random.Range(1,5)).audio.Play();
							
							
							if(completeionSound != null)
							{
								completeionSound.audio.Play();
							}
							
							// Only the renderer is hidden; the collider stays and the "100" tag
							// keeps the object from being worked again.
							SelectedObject.renderer.enabled = false;
							
							
							if(TargetObject && !actionName.Equals(string.Empty))
							{
								TargetObject.SendMessage(actionName);
							}
						}
						else
						{
							SelectedObject.tag = ("2");
							
							
							
							SelectedObject.transform.localScale = new Vector2(SelectedObject.transform.localScale.x - alphaValue, SelectedObject.transform.localScale.y - alphaValue);
							
							
							
							
							// Plays only when stopped, so continued contact doesn't restart the
							// effects every frame.
							if(particlesOnAlphaDec != null && !particlesOnAlphaDec.particleSystem.isPlaying)
							{
								particlesOnAlphaDec.particleSystem.Play();
							}
							if(soundOnAlphaDec != null && !soundOnAlphaDec.audio.isPlaying)
							{
								soundOnAlphaDec.audio.Play();
							}
						}
						continue;  
					}
				}
				// While GameManager reports touch up, the effects stop but tags are left as they
				// are.
				if(GameManager.Instance.istouchUp)
				{
					
					if(particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying)
					{
						particlesOnAlphaDec.particleSystem.Stop();
					}
					if(soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying)
					{
						soundOnAlphaDec.audio.Stop();
					}
					
				}
				else if((!SelectedObject.collider.bounds.Intersects(toolRect.collider.bounds)) && (SelectedObject.tag.Equals("2")))
				{
					// A "2" object no longer touched returns to "1"; since the effects are shared,
					// this stops them even while another object is touched, and that object
					// restarts them on its next step.
					SelectedObject.tag = ("1");
					
					if(particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying)
					{
						particlesOnAlphaDec.particleSystem.Stop();
					}
					if(soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying)
					{
						soundOnAlphaDec.audio.Stop();
					}
				}
				
			}
		}
		// Growing mirrors shrinking, with lastAlphaValue as the target size.
		if(isScaleInc)
		{
			
			for(int i=0;i<numberOfObjects;i++)
			{
				GameObject SelectedObject = (GameObject)objectsArray[i];
				if (SelectedObject.collider.bounds.Intersects(toolRect.collider.bounds)) {
					
					if((SelectedObject.tag.Equals("1")) || (SelectedObject.tag.Equals("2")))
					{
						if(SelectedObject.transform.localScale.x >= lastAlphaValue)
						{
							SelectedObject.tag = ("100");
							
							if(particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying)
							{
								particlesOnAlphaDec.particleSystem.Stop();
							}
							if(soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying)
							{
								soundOnAlphaDec.audio.Stop();
							}
							// Unlike shrinking, the completion particles play where they stand and
							// the object stays visible.
							if(completionParticles != null){
								
								completionParticles.particleSystem.Play();
							}
							if(completeionSound != null)
							{
								completeionSound.audio.Play();
							}
							GameObject.Find("SPARKLE"+Random.Range(1,5)).audio.Play();
							
							
							
							
							
							if(TargetObject && !actionName.Equals(string.Empty))
							{
								TargetObject.SendMessage(actionName);
							}
						}
						else
						{ 
							SelectedObject.tag = ("2");
							
							
							
							SelectedObject.transform.localScale = new Vector2(SelectedObject.transform.localScale.x + alphaValue, SelectedObject.transform.localScale.y + alphaValue);
							
							
							if(particlesOnAlphaDec != null && !particlesOnAlphaDec.particleSystem.isPlaying)
							{
								particlesOnAlphaDec.particleSystem.Play();
							}
							if(soundOnAlphaDec != null && !soundOnAlphaDec.audio.isPlaying)
							{
								soundOnAlphaDec.audio.Play();
							}
						}
						continue;  
					}
				}
				if(GameManager.Instance.istouchUp)
				{
					
					
					if(particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying)
					{
						particlesOnAlphaDec.particleSystem.Stop();
					}
					if(soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying)
					{
						soundOnAlphaDec.audio.Stop();
					}
					
					
				}
				else if((!SelectedObject.collider.bounds.Intersects(toolRect.collider.bounds)) && (SelectedObject.tag.Equals("2")))
				{
					SelectedObject.tag = ("1");
					
					if(particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying)
					{
						particlesOnAlphaDec.particleSystem.Stop();
					}
					if(soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying)
					{
						soundOnAlphaDec.audio.Stop();
					}
				}
				
				
				
			}
		}
	}
	
}
