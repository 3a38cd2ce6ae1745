/*
 * Names the two capture modes: thumbnail (0) and full-size photo (1).
 */
using UnityEngine;

public enum AN_CameraCaptureType {
	Thumbnail 	  = 0,
	FullSizePhoto = 1
}
