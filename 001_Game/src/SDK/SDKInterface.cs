/*
 * Declares SDK reply callbacks carrying a success flag with a message, a message only, or nothing.
 */
using UnityEngine;
using Resource;

namespace SDK
{
    public delegate void OnSDKBackBoolString(bool isSuccess, string msg);
    public delegate void OnSDKBackString(string msg);
    public delegate void OnSDKBackVoid();
}
