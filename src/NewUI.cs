/*
 * Holds a single static flag, needSocial, which starts false.
 */
using UnityEngine;

public class NewUI : MonoBehaviour
{
    public static bool needSocial = false;
}
