/*
 * At start, scales two radar rings from the equipped cube's skills, multiplying their existing
 * scale. The first child uses the monster radar radius divided by 2, and the second uses the
 * detect radius divided by 1.35.
 */
using UnityEngine;
using ActionStreetMap.Infrastructure.Reactive;

public class PlayerRadar : MonoBehaviour
{
          void Start()
          {
                    float radarRadius = ArtikulController.Get.GetSkill(ArtikulController.Get.GetCubeData().id, SkillId.MONSTER_RADAR_RADIUS).floatValSum;
                    float radarRadiusWalan = ArtikulController.Get.GetSkill(ArtikulController.Get.GetCubeData().id, SkillId.WALAN_DETECT_RADIUS).floatValSum;

                    transform.GetChild(0).transform.localScale *= radarRadius / 2f;
                    transform.GetChild(1).transform.localScale *= radarRadiusWalan / 1.35f;
          }
}
