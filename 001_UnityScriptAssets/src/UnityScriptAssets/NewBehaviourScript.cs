using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityScript.Lang;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	public Text scoreText;

	public NewBehaviourScript()
	{
	}

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the yields wait for the request without
	/// stalling frames.
	/// </summary>
	public virtual IEnumerator Start()
	{
		WWW myExtIPWWW;
		// Check the url of your IP listing service here. Some now require a link you can see with a browser
		myExtIPWWW = new WWW("http://checkip.dyndns.org");
		// se estiver nulo, sair
		if (myExtIPWWW == null)
		{
			yield break;
		}
		// avisar que terminou de executar WWW e pegar valores retornados
		yield return myExtIPWWW;
		if (!string.IsNullOrEmpty(myExtIPWWW.error))
		{
			yield break;
		}
		// guardar os valores retornados em uma variável
		string myExtIP = myExtIPWWW.data;
		if (myExtIP == null || myExtIP.IndexOf(":") < 0)
		{
			yield break;
		}
		// pegar apenas valores depois dos dois pontos (exemplo- CurrentIP: 192.168.100.150)
		myExtIP = myExtIP.Substring(myExtIP.IndexOf(":") + 1);
		// pegar apenas valores antes do menor <
		if (myExtIP.IndexOf("<") < 0)
		{
			yield break;
		}
		// The kept text still starts with the space after the colon, so the octet digits are read
		// from index 1.
		myExtIP = myExtIP.Substring(0, myExtIP.IndexOf("<"));
		// show my ip
		print(myExtIP);
		// pegar os 3 primeiros caracteres depois do espaço
		var test = myExtIP.Substring(1, 3);
		// display how I got my id
		print("Variavel Teste: " + test);
		print(test.Substring(2, 1));
		print("Variavel Teste pegando .: " + test);
		if (test.Substring(2, 1) == ".")
		{
			// pegar apenas os 2 primeiros dígitos
			test = test.Substring(0, 2);
			print(test);
			// display how I got id without
			print("Variavel nova Teste: " + test);
		}
		var testInt = UnityBuiltins.parseInt(test);
		// First octets from 100 to 215 are treated as Brazil.
		if (testInt > 99 && testInt < 216)
		{
			print("Está no brasil");
		}
		scoreText.text = string.Empty + testInt;
	}

	// Update is called once per frame

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
