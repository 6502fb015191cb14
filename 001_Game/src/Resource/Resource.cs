/*
 * Declares the resource callback, which receives a Unity object plus an untyped caller parameter.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;

namespace Resource
{
    public delegate void ResourceCallback(UnityEngine.Object obj, object param);
}
