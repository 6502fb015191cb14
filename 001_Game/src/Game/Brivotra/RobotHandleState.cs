using UnityEngine;

namespace Game.Brivotra
{
}
