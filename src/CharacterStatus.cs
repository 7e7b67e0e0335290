/*
 * An empty component that declares no fields and runs no code.
 */
using UnityEngine;
using HutongGames.PlayMaker;

public class CharacterStatus : MonoBehaviour
{
}
