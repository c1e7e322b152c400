/*
 * Declares a component whose only member is a private shootgunmain field.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class sharing : MonoBehaviour {

	shootgunmain sgcode;
}
