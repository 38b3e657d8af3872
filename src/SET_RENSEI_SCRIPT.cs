/*
 * An empty MonoBehaviour with no fields or methods, so attaching it adds no behaviour.
 */
using UnityEngine;

using BigInteger = System.Numerics.BigInteger;

public class SET_RENSEI_SCRIPT : MonoBehaviour
{
	
}
