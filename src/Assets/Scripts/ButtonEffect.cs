using UnityEngine;
using System.Collections;

// The pulse of ScaleBtnEffect, on the buttons that addBtnEffect marks.
public class ButtonEffect : ScaleBtnEffect {
}
