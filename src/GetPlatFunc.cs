/*
 * Returns the M91Manager on this GameObject as the platform interface.
 */
using UnityEngine;

class GetPlatFunc : MonoBehaviour
{
    public IPlatFuncs Get()
    {
        return this.gameObject.GetComponent<M91Manager>();
    }
}
