/*
 * Declares an empty MonoBehaviour that has no fields or methods.
 */
using UnityEngine;
using Mono.Data.SqliteClient;
using UnityEngine.UI;

public class SuperShenron : MonoBehaviour
{
}
