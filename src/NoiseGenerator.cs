/*
 * Mixes white noise into the audio passing through this GameObject. Awake fills a 100000-entry
 * table with random values in [-1, 1]. The audio callback then walks the table in a loop and adds
 * gain times each entry to one sample per frame.
 */
using UnityEngine;

public class NoiseGenerator : MonoBehaviour {

    float[] noise;
    int noiseIndex;
    public float gain = 1.0F;

    void Awake()
    {
        noise = new float[100000];

        for (int i = 0; i < noise.Length; i++)
        {
            noise[i] = Random.Range(-1.0f, 1.0f);
        }

        noiseIndex = 0;
    }

    void OnAudioFilterRead(float[] data, int channels)
    {
        // Until the table is built, the buffer passes through untouched.
        if (noise == null)
        {
            return;
        }

        // Steps by channels so that i is the first channel of each interleaved frame. With 2
        // channels the right channel is overwritten by the left; with more than 2, the rest are
        // left as they are.
        for (int i = 0; i < data.Length; i = i + channels)
        {
            data[i] = data[i] + gain * noise[noiseIndex];
            noiseIndex++;
            if (noiseIndex >= noise.Length)
            {
                noiseIndex = 0;
            }

            if (channels == 2)
            {
                data[i + 1] = data[i];
            }
        }
    }
}
