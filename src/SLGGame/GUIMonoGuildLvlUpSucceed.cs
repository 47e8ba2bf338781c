using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
}
