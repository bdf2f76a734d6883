/*
 * An empty script; the example scene adds one to the king object.
 */
using UnityEngine;

public class EnemyAudioEmission : MonoBehaviour
{
}
