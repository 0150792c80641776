/*
 * Behaves like ObstacleFlowerBed, with no changes of its own.
 */
using UnityEngine;

public class ObstacleStillCar : ObstacleFlowerBed {

}
