/*
 * Declares a MonoBehaviour with no fields or methods.
 */
using System;
using UnityEngine;
[Serializable]
public class cinematic : MonoBehaviour
{
}
