/*
 * Unity component whose Start and Update are both empty, so it adds no behaviour.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;

namespace SLGGame
{
    public class SlgUISceneBase : MonoBehaviour
    {
        private void Start()
        {
        }

        private void Update()
        {

        }
    }
}
