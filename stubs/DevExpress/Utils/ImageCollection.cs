// Stand-in for the DevExpress WinForms suite: an image list component (ImageCollection) and its image store, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    // The images of an ImageCollection, each with an optional key.
    public class Images : IEnumerable<Image>
    {
        readonly List<Image> images = new List<Image>();
        readonly List<string> keys = new List<string>();

        public event EventHandler Changed;

        public int Count { get { return images.Count; } }
        public Image this[int index] { get { return index >= 0 && index < images.Count ? images[index] : null; } }
        public Image this[string key] { get { return this[IndexOfKey(key)]; } }

        public int Add(Image image) { return Add(image, ""); }
        public int Add(Image image, string key)
        {
            images.Add(image); keys.Add(key ?? "");
            OnChanged();
            return images.Count - 1;
        }

        public void Insert(int index, Image image, string key)
        {
            if (index < 0 || index > images.Count) index = images.Count;
            images.Insert(index, image); keys.Insert(index, key ?? "");
            OnChanged();
        }

        public void RemoveAt(int index) { images.RemoveAt(index); keys.RemoveAt(index); OnChanged(); }
        public void Clear() { images.Clear(); keys.Clear(); OnChanged(); }

        public void SetKeyName(int index, string name)
        {
            if (index < 0 || index >= keys.Count) throw new ArgumentOutOfRangeException("index");
            keys[index] = name ?? "";
            OnChanged();
        }

        public string GetKeyName(int index) { return keys[index]; }
        public int IndexOfKey(string key)
        {
            if (string.IsNullOrEmpty(key)) return -1;
            return keys.FindIndex(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<Image> GetEnumerator() { return images.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return images.GetEnumerator(); }

        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    // The images of a collection in serializable form (what a form's resources keep for ImageStream).
    [Serializable]
    public class ImageCollectionStreamer
    {
        readonly List<Image> images = new List<Image>();
        readonly List<string> keys = new List<string>();

        public ImageCollectionStreamer() { }
        public ImageCollectionStreamer(ImageCollection collection)
        {
            for (int i = 0; i < collection.Images.Count; i++)
            {
                images.Add(collection.Images[i]);
                keys.Add(collection.Images.GetKeyName(i));
            }
        }

        internal void CopyTo(Images target)
        {
            for (int i = 0; i < images.Count; i++) target.Add(images[i], i < keys.Count ? keys[i] : "");
        }
    }

    // A component holding a list of images that controls (trees, image combo boxes) show by index.
    public class ImageCollection : Component, ISupportInitialize
    {
        readonly Images images = new Images();

        public ImageCollection() { }
        public ImageCollection(IContainer container) : this() { if (container != null) container.Add(this); }

        public Images Images { get { return images; } }
        public Size ImageSize { get; set; } = new Size(16, 16);

        // Replaces the images with those kept in the stream (null clears them).
        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(this); }
            set { images.Clear(); if (value != null) value.CopyTo(images); }
        }

        public void AddImage(Image image) { images.Add(image); }
        public void AddImage(Image image, string key) { images.Add(image, key); }
        public void InsertImage(Image image, string name, Type resourceType, int index) { images.Insert(index, image, name); }
        public void Clear() { images.Clear(); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
