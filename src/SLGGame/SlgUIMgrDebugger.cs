/*
 * Unity component with an empty Awake, so attaching it adds no behaviour.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;
namespace SLGGame
{
    public class SlgUIMgrDebugger : MonoBehaviour
    {
        private void Awake()
        {
        }
    }
}
