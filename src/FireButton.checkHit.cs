/*
 * Resolves a pending shot once and applies its effect to whatever was hit. A PlayerPrefs flag
 * gates the work, and the struck object's tag, name or components choose the branch. Archers,
 * stags, rabbits, dogs and wolves each die or are wounded in their own way, with sounds and
 * delayed Invoke calls, and each stag's health is kept in this class's fields.
 */
using System;
using UnityEngine;

public partial class FireButton
{
	// Resolves each loosed arrow (PausePlayAnimatio sets "General" at the release) by what the aim ray hit.
	public virtual void checkHit()
	{
		if (PlayerPrefs.GetString("General") != "true")
		{
			return;
		}
		// Clearing and saving the flag first spends the shot even when it misses or hits something
		// no branch below handles.
		PlayerPrefs.SetString("General", "false");
		PlayerPrefs.Save();
		maincamera();
		hit = hit1;
		if (hit.collider == null)
		{
			return;
		}
		GameObject target = hit.collider.gameObject;
		string hitTag = target.tag;
		if (hitTag == "Target")
		{
			PlayerPrefs.SetString("practice", "yes");
			PlayerPrefs.Save();
		}
		else if (hitTag == "EnemyArcher1")
		{
			target.animation.CrossFade("ARCH_Dying", 0.2f, PlayMode.StopAll);
			// CancelInvoke is needed because disabling a script does not stop the Invokes it has
			// pending.
			foreach (MonoBehaviour script in target.GetComponentsInChildren(typeof(MonoBehaviour)))
			{
				script.CancelInvoke();
				script.enabled = false;
			}
			UnityEngine.Object.Destroy(target.GetComponent(typeof(CapsuleCollider)));
			controller.noOfDeath += 1f;
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(ArcherDeathSound);
			}
		}
		else if (hitTag == "Stag1" || hitTag == "Stag2" || hitTag == "Stag3" || hitTag == "Stag4" || hitTag == "Stag5")
		{
			int health;
			switch (hitTag)
			{
				case "Stag1":
					// Pre-decrement: a stag at 2 drops to 1 and only flinches, then reaches 0 on
					// the next hit and dies.
					health = --staghealth1;
					break;
				case "Stag2":
					health = --staghealth2;
					break;
				case "Stag3":
					health = --staghealth3;
					break;
				case "Stag4":
					health = --staghealth4;
					break;
				// Only Stag5 reaches here, since the outer test admits just these five tags.
				default:
					health = --staghealth5;
					break;
			}
			if (health <= 0)
			{
				target.animation.Play("death");
				// its patrol, its fear and its run (hitMoveDestIns, which would play "run" over "death" and carry it off)
				foreach (MonoBehaviour script in target.GetComponentsInChildren(typeof(MonoBehaviour)))
				{
					script.enabled = false;
				}
				Invoke("deActive", 2f);
			}
			else
			{
				Stagbool = true;
				Invoke("StagboolFunc", 1f);
			}
			audio.PlayOneShot(DeerSound);
		}
		else if (target.name.StartsWith("RABBIT"))
		{
			target.animation.Play("death");
			Invoke("deActive", 2f);
			audio.PlayOneShot(rabbitDeath);
		}
		else if (target.GetComponent(typeof(DogControl)) != null)
		{
			target.animation.Play("Death01");
			// it lies where it fell and bites no more
			((PatrolBehaviornew)target.GetComponent(typeof(PatrolBehaviornew))).enabled = false;
			((DogControl)target.GetComponent(typeof(DogControl))).enabled = false;
			target.collider.enabled = false;
			audio.PlayOneShot(DogSound);
		}
		else if (target.GetComponent(typeof(wolfAI)) != null)
		{
			isHitOne = true;
			getHitSetting();
			audio.PlayOneShot(wolfdeathsound);
		}
	}
}
