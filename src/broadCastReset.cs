using System;
using System.Collections;
using UnityEngine;

// Token: 0x0200001D RID: 29
[Serializable]
public class broadCastReset : MonoBehaviour
{
	// Token: 0x0400002D RID: 45
	public GameObject Anchor;

	// Token: 0x0600008B RID: 139 RVA: 0x00003906 File Offset: 0x00003906
	public IEnumerator OnClick()
	{
		// Waits two frames, then 0.2 seconds, before the click coroutine ends.
		yield return null;
		yield return null;
		yield return new WaitForSeconds(0.2f);
	}
}
