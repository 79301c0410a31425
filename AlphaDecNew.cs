/*
 * Fades a set of tk2d sprites down or up in alpha by one alphaValue step per frame while a tool's
 * collider overlaps them. When a sprite crosses lastAlphaValue, it fires completion effects and a
 * message. Start gathers the sprites by name once, and Update then walks them every frame in one
 * or both modes. Each sprite's tag acts as its state: "1" or "2" means still in play, "2" means
 * changing, and "100" means finished, after which neither branch touches it again. The overlap
 * particles and sound are shared by all sprites and can be started or stopped from any of them.
 */
using System.Collections;
using UnityEngine;

public class AlphaDecNew : MonoBehaviour {

    /// <summary>
    /// Count of sprites to gather; Update indexes objectsArray up to this value, so it must not
    /// grow after Start.
    /// </summary>
    public int numberOfObjects = 0;
    public string ObjectsNameInitial = "null";
    public float alphaValue = .01f;
    public float lastAlphaValue = .01f;
    public GameObject toolObject;
    public GameObject toolRect;
    /// <summary>
    /// Sprites in name order, with index 0 holding ObjectsNameInitial + "1".
    /// </summary>
    ArrayList objectsArray;
    public GameObject TargetObject;
    public string actionName;
    public GameObject particlesOnAlphaDec = null;
	public GameObject completionParticles = null;
    public GameObject soundOnAlphaDec = null;
	public GameObject completeionSound = null;

    public bool isAlphaDec, isAlphaInc;
    // Use this for initialization
    void Start() {
        // With ObjectsNameInitial "spot" and numberOfObjects 3 this looks up "spot1", "spot2" and
        // "spot3"; GameObject.Find sees only active objects and returns null otherwise, and Update
        // reads every entry's collider, so each must exist and be active here.
        objectsArray = new ArrayList();
        for (int i = 1; i <= numberOfObjects; i++) {
            GameObject childObject = GameObject.Find(ObjectsNameInitial + i);
            objectsArray.Add(childObject);
        }
    }

    // Update is called once per frame
    void Update() {
        // alpha decrement to the objects intialized.
		if (isAlphaDec) {
			for (int i = 0; i < numberOfObjects; i++) {
				GameObject target = (GameObject)objectsArray [i];
			
				// check whether tool object intersects or it touchUp or not.
				if (target.collider.bounds.Intersects (toolRect.collider.bounds)) {
					if (target.tag.Equals ("1") || target.tag.Equals ("2")) {
						// Completion test for fading down: with alphaValue and lastAlphaValue both
						// .01 and a start alpha of 1, the sprite needs about 99 frames of overlap
						// before its alpha is at or below .01.
						if (target.GetComponent<tk2dSprite> ().color.a <= lastAlphaValue) {
							// Tag "100" drops the sprite out of both the eligibility check and the
							// tag "2" reset below, so the completion effects and message fire once
							// per sprite.
							target.tag = "100";
							if (particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying) {
								particlesOnAlphaDec.particleSystem.Stop ();
							}
							if (soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying) {
								soundOnAlphaDec.audio.Stop ();
							}
							if (completionParticles != null) {
								completionParticles.particleSystem.Play ();
							}
							if (completeionSound != null) {
								completeionSound.audio.Play ();
							}
							// Unity's bool conversion skips a missing or destroyed TargetObject,
							// and an empty actionName sends nothing.
							if (TargetObject && !actionName.Equals (string.Empty)) TargetObject.SendMessage (actionName);
						} else {
							target.tag = "2";
							// The colour is rebuilt as white with the lowered alpha, so any tint
							// on the sprite is replaced on the first step.
							target.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, target.GetComponent<tk2dSprite> ().color.a - alphaValue);
							if (particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying == false) {
								particlesOnAlphaDec.particleSystem.Play ();
							}
							if (soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying == false) {
								soundOnAlphaDec.audio.Play ();
							}
						}
						// Skips the touch-up and leave checks for this sprite; a later sprite in
						// the same pass can still stop the shared particles and sound.
						continue;
					}
				}
				// While the touch is released the shared effects are stopped but tags are left
				// alone, so a sprite at "2" keeps that tag until a frame without touch-up finds it
				// apart from the tool.
				if (GameManager.Instance.istouchUp == true) {
					// On touchUp. stop the palceParticles ,sound
					if (particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying) {
						particlesOnAlphaDec.particleSystem.Stop ();
					}
					if (soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying) {
						soundOnAlphaDec.audio.Stop ();
					}
				} else if (target.collider.bounds.Intersects (toolRect.collider.bounds) == false && target.tag.Equals ("2")) {
					// stop the palceParticles ,sound ,retains previous alpha on non-in intersection.
					target.tag = "1";
					if (particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying) {
						particlesOnAlphaDec.particleSystem.Stop ();
					}
					if (soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying) {
						soundOnAlphaDec.audio.Stop ();
					}
				}
			}
		}
			


        // alpha increment to the gameObjects
        if (isAlphaInc) {
            for (int i = 0; i < numberOfObjects; i++) {
                GameObject target = (GameObject)objectsArray[i];
                if (target.collider.bounds.Intersects(toolRect.collider.bounds)) {
                    if (target.tag.Equals("1") || target.tag.Equals("2")) {
                        // Here lastAlphaValue is the level to rise to; with the default .01, any
                        // sprite with alpha .01 or more completes on its first overlapping frame,
                        // so raising needs a higher value such as 1.
                        if (target.GetComponent<tk2dSprite>().color.a >= lastAlphaValue) {
                            target.tag = "100";
							if (particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying) {
								particlesOnAlphaDec.particleSystem.Stop ();
							}
							if (soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying) {
								soundOnAlphaDec.audio.Stop ();
							}
							if (completionParticles != null) {
								completionParticles.particleSystem.Play ();
							}
							if (completeionSound != null) {
								completeionSound.audio.Play ();
							}
							if (TargetObject && !actionName.Equals (string.Empty)) TargetObject.SendMessage (actionName);
                        } else {
                            target.tag = "2";
                            // Alpha is not clamped, so it can pass lastAlphaValue by up to one
                            // alphaValue step before the next frame's test finishes the sprite.
                            target.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, target.GetComponent<tk2dSprite>().color.a + alphaValue);
							if (particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying == false) {
								particlesOnAlphaDec.particleSystem.Play ();
							}
							if (soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying == false) {
                                soundOnAlphaDec.audio.Play();
                            }
                        }
                        continue;
                    }
                }
                if (GameManager.Instance.istouchUp == true) {
					// On touchUp. stop the palceParticles ,sound
					if (particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying) {
						particlesOnAlphaDec.particleSystem.Stop ();
					}
					if (soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying) {
						soundOnAlphaDec.audio.Stop ();
					}
				} else if (target.collider.bounds.Intersects (toolRect.collider.bounds) == false && target.tag.Equals ("2")) {
					// stop the palceParticles ,sound ,retains previous alpha on non-in intersection.
					target.tag = "1";
					if (particlesOnAlphaDec != null && particlesOnAlphaDec.particleSystem.isPlaying) {
						particlesOnAlphaDec.particleSystem.Stop ();
					}
					if (soundOnAlphaDec != null && soundOnAlphaDec.audio.isPlaying) {
						soundOnAlphaDec.audio.Stop ();
					}
				}
            }
        }
    }
}
