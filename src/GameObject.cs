/*
 * The shared base for the game's objects. It holds the ObjectParams that subclasses read and write
 * through GameParam, and it provides virtual Initialize, MoveObject, SetPosition and update hooks
 * with empty bodies. Because ObjectParams is a reference type here, the Set* helpers change the
 * same instance any holder of it sees.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LoveBirds
{
    public class GameObject
    {
        List<GameObject> m_collisionObjectList = new List<GameObject>();
        ObjectParams m_objectInitial;
        Texture2D m_objectTextureRight;

        public GameObject(ObjectParams parameters)
        {
            this.GameParam = parameters;
            // This is the same instance as GameParam, so changes made through GameParam also show
            // up here.
            this.m_objectInitial = parameters;
        }

        public Texture2D TextureRight
        {
            get
            {
                return m_objectTextureRight;
            }
            set
            {
                m_objectTextureRight = value;
            }
        }

       

        public ObjectParams GameParam { get; set; }
        /// <summary>
        /// Null until assigned. BulletBird reads its GameParam.Rotation when moving.
        /// </summary>
        public GameObject ReferenceObject { get; set; }
        public bool DragComplete { get; set; }
        public float NewX { get; set; }
        public float NewY { get; set; }
        public bool IsHit { get; set; }

        public void AddCollisionReference(GameObject obj)
        {
            // Appends without checking for duplicates, so adding an object twice lists it twice.
            m_collisionObjectList.Add(obj);
        }

        public virtual void Initialize(ContentBackup content, float width, float height)
        {

        }

        /// <summary>
        /// The subclasses override this SpriteBatch overload, not the parameterless MoveObject
        /// below.
        /// </summary>
        public virtual void MoveObject(SpriteBatch sprite)
        {

        }

        public virtual void SetPosition()
        {
        }

        public virtual void update()
        {
        }

        public virtual void MoveObject()
        {
        }

        public void SetActive(bool status)
        {
            this.GameParam.IsObjectActive = status;
        }

        public void SetSpeed(int speed)
        {
            // Stores an int speed. Subclasses multiply Speed by trigonometric factors or cast it
            // when moving.
            this.GameParam.Speed = speed;
        }

        public void SetFreeze(bool enable)
        {
            this.GameParam.Freeze = enable;
        }

        public void SetDirection(Direction direction)
        {
            this.GameParam.Direction = direction;
        }
    }
}
