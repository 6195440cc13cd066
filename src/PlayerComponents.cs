/*
 * Gives other scripts lazy, cached access to the player's sibling components on the same
 * GameObject. Each property looks up its component with GetComponent on first read and reuses the
 * result after that. A missing component returns null and is looked up again on every later read.
 * AnimatorController also has a setter that can replace the cached animator.
 */
using UnityEngine;

public class PlayerComponents : MonoBehaviour
{
          /// <summary>
          /// Assigned in the inspector. MovingOnMapProcess detaches it from its parent on first
          /// use, then repositions it and replays its particle system.
          /// </summary>
          public GameObject tapPoint;
          private PlayerStateController _playerStateController;
          private PlayerPhotonController _playerPhoton;
          private PlayerControlController _playerControlController;
          private MapUnitsRegistrator _MapUnitsRegistrator;

          private PlayerCameraController _playerCameraController;
          private PlayerAnimatorController _animatorController;

          public PlayerCameraController PlayerCameraController
          {
                    get
                    {
                              // Unity's overloaded null check also treats a destroyed component as
                              // null, so a destroyed component is fetched again.
                              if(_playerCameraController == null)
                              {
                                        _playerCameraController = GetComponent<PlayerCameraController>();
                              }

                              return _playerCameraController;
                    }
          }

          public PlayerStateController playerStateController
          {
                    get
                    {
                              if (_playerStateController == null)
                              {
                                        _playerStateController = GetComponent<PlayerStateController>();
                              }

                              return _playerStateController;
                    }
          }

          public PlayerPhotonController playerPhoton
          {
                    get
                    {
                              if (_playerPhoton == null)
                              {
                                        _playerPhoton = GetComponent<PlayerPhotonController>();
                              }

                              return _playerPhoton;
                    }
          }

          public PlayerAnimatorController AnimatorController
          {
                    get
                    {
                              if (_animatorController == null)
                              {
                                        _animatorController = GetComponent<PlayerAnimatorController>();
                              }

                              return _animatorController;
                    }
                    // Replaces the cached animator; assigning null makes the next read fall back
                    // to GetComponent.
                    set { _animatorController = value; }
          }

          public PlayerControlController playerControlController
          {
                    get
                    {
                              if (_playerControlController == null)
                              {
                                        _playerControlController = GetComponent<PlayerControlController>();
                              }

                              return _playerControlController;
                    }
          }

          /// <summary>
          /// PlayerControlController and PlayerPhotonController read IsPlayer from this component
          /// to decide how the object is treated.
          /// </summary>
          public MapUnitsRegistrator MapUnitsRegistrator
          {
                    get
                    {
                              if (_MapUnitsRegistrator == null)
                              {
                                        _MapUnitsRegistrator = GetComponent<MapUnitsRegistrator>();
                              }

                              return _MapUnitsRegistrator;
                    }
          }
}
