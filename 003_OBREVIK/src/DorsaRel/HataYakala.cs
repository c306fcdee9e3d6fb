/*
 * Provides a static exYaz method that takes any object; its body is empty, so calls have no
 * effect.
 */
using System;

namespace OBREVIK.DorsaRel
{
    public class HataYakala
    {
        public static void exYaz(Object hata)
        {
        }
    }
}
