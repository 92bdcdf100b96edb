using UnityEngine;
using Mono.Data.SqliteClient;
using UnityEngine.UI;
using Utils;

public class SuperShenron : MonoBehaviour
{
}
