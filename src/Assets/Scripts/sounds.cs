/*
 * Identifies sound effects; playerController passes plFire to SoundController.playSound when it
 * fires.
 */
using UnityEngine;

public enum sounds
{
	plFire,
	enFire,
	victory,
	Colli
}
