using System;
using UnityEngine;

// Token: 0x0200001B RID: 27
[Serializable]
public class autoArrangeToggle : MonoBehaviour
{
	// Token: 0x0600007E RID: 126 RVA: 0x000037A3 File Offset: 0x000037A3
	public void Start()
	{
	}

	// Token: 0x06000081 RID: 129 RVA: 0x000037A3 File Offset: 0x000037A3
	public void Update()
	{
	}
}
