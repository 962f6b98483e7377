using System;
using UnityEngine;

// Token: 0x02000055 RID: 85
[Serializable]
public class checkPassword : MonoBehaviour
{
	// Token: 0x0400010D RID: 269
	public UILabel passfield;

	// Token: 0x0400010E RID: 270
	public string password;

	// Token: 0x0400010F RID: 271
	public UISprite inputSprite;

	// Token: 0x04000110 RID: 272
	public GameObject passWin;

	// Token: 0x04000111 RID: 273
	public GameObject dataWin;

	// Token: 0x060001AD RID: 429 RVA: 0x00025DE0 File Offset: 0x00025DE0
	public void OnClick()
	{
		// Exact text match with the Inspector password swaps the password window for the data
		// window; anything else turns the field red.
		if (passfield.text == password)
		{
			inputSprite.color = Color.white;
			dataWin.SetActive(true);
			passWin.SetActive(false);
		}
		else
		{
			inputSprite.color = Color.red;
			Debug.Log("wrong password");
		}
	}
}
