/*
 * Instance searches for the first active T on every read; nothing is cached.
 */
using UnityEngine;

namespace ZenmerexGames.Common
{
    public class Singleton<T> : MonoBehaviour
    {
        public static T Instance
        {
            get { return FindObjectOfType<T>(); }
        }
    }
}
