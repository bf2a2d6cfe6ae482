// Stand-in of the Unity components and assets the scripts use: AudioSource, Animator, Animation,
// Canvas, Collider, Rigidbody, Sprite and Texture2D. Nothing is drawn or heard: each keeps the
// values set on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {

	public class AudioSource : Behaviour {
		public float volume = 1;
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			return bools.ContainsKey (name) && bools [name];
		}
	}

	public class AnimationState {
		public float speed = 1;
	}

	/// <summary>
	/// A clip exists once it is named; the last one played stays playing.
	/// </summary>
	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		public AnimationState this [string clip] {
			get {
				if (!states.ContainsKey (clip)) {
					states [clip] = new AnimationState ();
				}
				return states [clip];
			}
		}

		public bool Play (string clip) {
			playing = clip;
			return this [clip] != null;
		}

		public bool IsPlaying (string clip) {
			return playing == clip;
		}
	}

	public class Canvas : Behaviour {
	}

	public class Collider : Component {
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class Sprite : Object {
	}

	/// <summary>
	/// With no renderer, the pixels read from the screen are blank; EncodeToPNG writes a real PNG of
	/// the texture's size.
	/// </summary>
	public class Texture2D : Object {
		public int width, height;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}

		public void ReadPixels (Rect source, int destX, int destY) {
		}

		public void Apply () {
		}

		public byte[] EncodeToPNG () {
			MemoryStream png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			Put (header, 0, width);
			Put (header, 4, height);
			header [8] = 8;
			header [9] = 6;
			Chunk (png, "IHDR", header);
			MemoryStream rows = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (rows, CompressionLevel.Fastest, true)) {
				z.Write (new byte[height * (width * 4 + 1)]);
			}
			Chunk (png, "IDAT", rows.ToArray ());
			Chunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}

		static void Put (byte[] data, int at, int value) {
			data [at] = (byte)(value >> 24);
			data [at + 1] = (byte)(value >> 16);
			data [at + 2] = (byte)(value >> 8);
			data [at + 3] = (byte)value;
		}

		static void Chunk (Stream png, string type, byte[] data) {
			byte[] chunk = new byte[data.Length + 12];
			Put (chunk, 0, data.Length);
			for (int i = 0; i < 4; i++) {
				chunk [4 + i] = (byte)type [i];
			}
			data.CopyTo (chunk, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < data.Length + 8; i++) {
				crc ^= chunk [i];
				for (int k = 0; k < 8; k++) {
					crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
				}
			}
			Put (chunk, data.Length + 8, (int)~crc);
			png.Write (chunk);
		}
	}
}
